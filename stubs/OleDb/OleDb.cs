// Stand-in for System.Data.OleDb with SQL Server's OLE DB provider (SQLOLEDB) behind it.
// Only the members the project calls are here. The T-SQL the code sends is rewritten for
// PostgreSQL (TSqlRewriter.cs) and run through Npgsql; DataSet Fill/Update stay those of
// System.Data.Common.DbDataAdapter.
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Runtime.InteropServices;
using Npgsql;

namespace System.Data.OleDb
{
	/// <summary>The OLE DB data types the code binds parameters with (values as in OLE DB)</summary>
	public enum OleDbType
	{
		/// <summary>32-bit signed integer</summary>
		Integer = 3,
		/// <summary>Fixed-length ANSI string</summary>
		Char = 129,
		/// <summary>Unicode string</summary>
		WChar = 130,
		/// <summary>Date and time</summary>
		DBTimeStamp = 135,
		/// <summary>Long Unicode string</summary>
		LongVarWChar = 203
	}

	/// <summary>Handles the InfoMessage event of an OleDbConnection</summary>
	public delegate void OleDbInfoMessageEventHandler(object sender, OleDbInfoMessageEventArgs e);

	/// <summary>Arguments of the InfoMessage event (PostgreSQL notices are not passed on)</summary>
	public sealed class OleDbInfoMessageEventArgs : EventArgs
	{
	}

	/// <summary>An error reported by the database, with the OLE DB HRESULT in ErrorCode</summary>
	public sealed class OleDbException : ExternalException
	{
		/// <summary>DB_E_INTEGRITYVIOLATION: a unique, primary or foreign key was violated</summary>
		internal const int IntegrityViolation = -2147217873;
		/// <summary>DB_E_ERRORSINCOMMAND: any other error in the command</summary>
		internal const int ErrorsInCommand = -2147217900;
		/// <summary>E_FAIL: the database could not be reached</summary>
		internal const int Fail = -2147467259;

		internal OleDbException(string message, int errorCode, Exception inner) : base(message, inner)
		{
			HResult = errorCode;
		}
	}

	/// <summary>A connection to the database</summary>
	/// <remarks>
	/// Takes an OLE DB style connection string, e.g.
	/// "Provider=SQLOLEDB;Data Source=127.0.0.1,5433;Initial Catalog=elsalix;User ID=postgres;Password="
	/// (Data Source is host[,port]; Provider and other keys are ignored).
	/// </remarks>
	public sealed class OleDbConnection : DbConnection
	{
		private string connectionString = "";
		private NpgsqlConnection npgsqlConnection;

		/// <summary>Creates a closed connection</summary>
		public OleDbConnection()
		{
		}

		/// <summary>Never raised: PostgreSQL notices are not passed on</summary>
		public event OleDbInfoMessageEventHandler InfoMessage { add { } remove { } }

		/// <summary>The OLE DB style connection string</summary>
		public override string ConnectionString
		{
			get { return connectionString; }
			set
			{
				connectionString = value ?? "";
				npgsqlConnection = new NpgsqlConnection(ToNpgsql(connectionString));
			}
		}

		/// <summary>Translates the OLE DB keys to Npgsql's</summary>
		private static string ToNpgsql(string oleDb)
		{
			DbConnectionStringBuilder source = new DbConnectionStringBuilder();
			source.ConnectionString = oleDb;
			NpgsqlConnectionStringBuilder target = new NpgsqlConnectionStringBuilder();
			foreach (string key in source.Keys)
			{
				string value = Convert.ToString(source[key]);
				switch (key.ToLowerInvariant())
				{
					case "data source":
					case "server":
						string[] hostPort = value.Split(',');
						target.Host = hostPort[0].Trim();
						if (hostPort.Length > 1)
						{
							target.Port = int.Parse(hostPort[1].Trim());
						}
						break;
					case "initial catalog":
					case "database":
						target.Database = value;
						break;
					case "user id":
					case "uid":
						target.Username = value;
						break;
					case "password":
					case "pwd":
						target.Password = value;
						break;
				}
			}
			return target.ConnectionString;
		}

		internal NpgsqlConnection Npgsql
		{
			get { return npgsqlConnection; }
		}

		public override string Database
		{
			get { return npgsqlConnection == null ? "" : npgsqlConnection.Database; }
		}

		public override string DataSource
		{
			get { return npgsqlConnection == null ? "" : npgsqlConnection.DataSource; }
		}

		public override string ServerVersion
		{
			get { return npgsqlConnection.ServerVersion; }
		}

		public override ConnectionState State
		{
			get { return npgsqlConnection == null ? ConnectionState.Closed : npgsqlConnection.State; }
		}

		/// <summary>Opens the connection</summary>
		public override void Open()
		{
			try
			{
				npgsqlConnection.Open();
			}
			catch (NpgsqlException exception)
			{
				throw TSqlRewriter.Wrap(exception, null);
			}
		}

		/// <summary>Closes the connection (back to the pool)</summary>
		public override void Close()
		{
			if (npgsqlConnection != null)
			{
				npgsqlConnection.Close();
			}
		}

		public override void ChangeDatabase(string databaseName)
		{
			throw new NotSupportedException();
		}

		protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
		{
			throw new NotSupportedException();
		}

		protected override DbCommand CreateDbCommand()
		{
			OleDbCommand command = new OleDbCommand();
			command.Connection = this;
			return command;
		}
	}

	/// <summary>A T-SQL command (or batch) with positional '?' parameters</summary>
	public sealed class OleDbCommand : DbCommand
	{
		private string commandText = "";
		private OleDbConnection connection;
		private readonly OleDbParameterCollection parameters = new OleDbParameterCollection();
		private UpdateRowSource updatedRowSource = UpdateRowSource.Both;

		/// <summary>Creates an empty command</summary>
		public OleDbCommand()
		{
		}

		/// <summary>Creates a command with the given text</summary>
		public OleDbCommand(string commandText)
		{
			CommandText = commandText;
		}

		public override string CommandText
		{
			get { return commandText; }
			set { commandText = value ?? ""; }
		}

		/// <summary>The connection the command runs on</summary>
		public new OleDbConnection Connection
		{
			get { return connection; }
			set { connection = value; }
		}

		/// <summary>The positional parameters, bound to the '?' markers in order</summary>
		public new OleDbParameterCollection Parameters
		{
			get { return parameters; }
		}

		public override int CommandTimeout { get; set; }

		public override CommandType CommandType
		{
			get { return CommandType.Text; }
			set { }
		}

		public override bool DesignTimeVisible { get; set; }

		public override UpdateRowSource UpdatedRowSource
		{
			get { return updatedRowSource; }
			set { updatedRowSource = value; }
		}

		protected override DbConnection DbConnection
		{
			get { return connection; }
			set { connection = (OleDbConnection)value; }
		}

		protected override DbParameterCollection DbParameterCollection
		{
			get { return parameters; }
		}

		protected override DbTransaction DbTransaction
		{
			get { return null; }
			set { }
		}

		public override void Cancel()
		{
		}

		public override void Prepare()
		{
		}

		protected override DbParameter CreateDbParameter()
		{
			return new OleDbParameter();
		}

		/// <summary>Runs the batch and returns the number of rows inserted, updated or deleted</summary>
		public override int ExecuteNonQuery()
		{
			return Run().RecordsAffected;
		}

		public override object ExecuteScalar()
		{
			throw new NotSupportedException();
		}

		protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
		{
			OleDbDataReader reader = Run();
			if ((behavior & CommandBehavior.CloseConnection) != 0)
			{
				reader.ConnectionToClose = connection;
			}
			return reader;
		}

		private OleDbDataReader Run()
		{
			if (connection == null || connection.State != ConnectionState.Open)
			{
				throw new InvalidOperationException("The command needs an open connection");
			}
			return new TSqlRewriter(connection.Npgsql, commandText, parameters).Execute();
		}
	}

	/// <summary>A positional parameter</summary>
	public sealed class OleDbParameter : DbParameter
	{
		private string parameterName = "";
		private string sourceColumn = "";
		private DataRowVersion sourceVersion = DataRowVersion.Current;
		private ParameterDirection direction = ParameterDirection.Input;

		/// <summary>Creates an empty parameter</summary>
		public OleDbParameter()
		{
		}

		/// <summary>Creates a parameter bound to a source column</summary>
		public OleDbParameter(string name, OleDbType dataType, int size, string srcColumn)
		{
			ParameterName = name;
			OleDbType = dataType;
			Size = size;
			SourceColumn = srcColumn;
		}

		/// <summary>Creates a parameter with all its properties</summary>
		public OleDbParameter(string parameterName, OleDbType dbType, int size, ParameterDirection direction, bool isNullable,
			byte precision, byte scale, string srcColumn, DataRowVersion srcVersion, object value)
		{
			ParameterName = parameterName;
			OleDbType = dbType;
			Size = size;
			Direction = direction;
			IsNullable = isNullable;
			SourceColumn = srcColumn;
			SourceVersion = srcVersion;
			Value = value;
		}

		/// <summary>The OLE DB type (used for DBNull values)</summary>
		public OleDbType OleDbType { get; set; }

		public override DbType DbType { get; set; }

		public override ParameterDirection Direction
		{
			get { return direction; }
			set { direction = value; }
		}

		public override bool IsNullable { get; set; }

		public override string ParameterName
		{
			get { return parameterName; }
			set { parameterName = value ?? ""; }
		}

		public override int Size { get; set; }

		public override string SourceColumn
		{
			get { return sourceColumn; }
			set { sourceColumn = value ?? ""; }
		}

		public override bool SourceColumnNullMapping { get; set; }

		public override DataRowVersion SourceVersion
		{
			get { return sourceVersion; }
			set { sourceVersion = value; }
		}

		public override object Value { get; set; }

		public override void ResetDbType()
		{
		}
	}

	/// <summary>The parameters of a command, in '?' order</summary>
	public sealed class OleDbParameterCollection : DbParameterCollection
	{
		private readonly List<OleDbParameter> items = new List<OleDbParameter>();

		internal OleDbParameterCollection()
		{
		}

		/// <summary>Adds a parameter at the end</summary>
		public OleDbParameter Add(OleDbParameter value)
		{
			items.Add(value);
			return value;
		}

		public override int Count
		{
			get { return items.Count; }
		}

		public override bool IsFixedSize
		{
			get { return false; }
		}

		public override bool IsReadOnly
		{
			get { return false; }
		}

		public override bool IsSynchronized
		{
			get { return false; }
		}

		public override object SyncRoot
		{
			get { return items; }
		}

		public override int Add(object value)
		{
			items.Add((OleDbParameter)value);
			return items.Count - 1;
		}

		public override void AddRange(Array values)
		{
			foreach (object value in values)
			{
				Add(value);
			}
		}

		public override void Clear()
		{
			items.Clear();
		}

		public override bool Contains(object value)
		{
			return items.Contains(value as OleDbParameter);
		}

		public override bool Contains(string value)
		{
			return IndexOf(value) != -1;
		}

		public override void CopyTo(Array array, int index)
		{
			((ICollection)items).CopyTo(array, index);
		}

		public override IEnumerator GetEnumerator()
		{
			return items.GetEnumerator();
		}

		public override int IndexOf(object value)
		{
			return items.IndexOf(value as OleDbParameter);
		}

		public override int IndexOf(string parameterName)
		{
			return items.FindIndex(p => p.ParameterName == parameterName);
		}

		public override void Insert(int index, object value)
		{
			items.Insert(index, (OleDbParameter)value);
		}

		public override void Remove(object value)
		{
			items.Remove(value as OleDbParameter);
		}

		public override void RemoveAt(int index)
		{
			items.RemoveAt(index);
		}

		public override void RemoveAt(string parameterName)
		{
			RemoveAt(IndexOf(parameterName));
		}

		protected override DbParameter GetParameter(int index)
		{
			return items[index];
		}

		protected override DbParameter GetParameter(string parameterName)
		{
			return items[IndexOf(parameterName)];
		}

		protected override void SetParameter(int index, DbParameter value)
		{
			items[index] = (OleDbParameter)value;
		}

		protected override void SetParameter(string parameterName, DbParameter value)
		{
			items[IndexOf(parameterName)] = (OleDbParameter)value;
		}
	}

	/// <summary>Fills DataSets from, and saves them to, the database (the framework's DbDataAdapter)</summary>
	public sealed class OleDbDataAdapter : DbDataAdapter
	{
		/// <summary>Creates an adapter without commands</summary>
		public OleDbDataAdapter()
		{
		}

		/// <summary>The command that fills the DataSet</summary>
		public new OleDbCommand SelectCommand
		{
			get { return (OleDbCommand)base.SelectCommand; }
			set { base.SelectCommand = value; }
		}

		/// <summary>The command that inserts added rows</summary>
		public new OleDbCommand InsertCommand
		{
			get { return (OleDbCommand)base.InsertCommand; }
			set { base.InsertCommand = value; }
		}

		/// <summary>The command that updates modified rows</summary>
		public new OleDbCommand UpdateCommand
		{
			get { return (OleDbCommand)base.UpdateCommand; }
			set { base.UpdateCommand = value; }
		}

		/// <summary>The command that deletes deleted rows</summary>
		public new OleDbCommand DeleteCommand
		{
			get { return (OleDbCommand)base.DeleteCommand; }
			set { base.DeleteCommand = value; }
		}
	}

	/// <summary>The buffered results of a batch: row sets and the count of rows the DML statements touched</summary>
	internal sealed class OleDbDataReader : DbDataReader
	{
		internal sealed class Result
		{
			internal string[] Names;
			internal Type[] Types;
			internal string[] TypeNames;
			internal List<object[]> Rows = new List<object[]>();
		}

		private readonly List<Result> results;
		private readonly int recordsAffected;
		private int resultIndex;
		private int rowIndex = -1;
		private bool closed;
		internal OleDbConnection ConnectionToClose;

		internal OleDbDataReader(List<Result> results, int recordsAffected)
		{
			this.results = results;
			this.recordsAffected = recordsAffected;
		}

		private Result Current
		{
			get { return resultIndex < results.Count ? results[resultIndex] : null; }
		}

		private object[] Row
		{
			get { return Current.Rows[rowIndex]; }
		}

		public override int RecordsAffected
		{
			get { return recordsAffected; }
		}

		public override int FieldCount
		{
			get { return Current == null ? 0 : Current.Names.Length; }
		}

		public override bool HasRows
		{
			get { return Current != null && Current.Rows.Count > 0; }
		}

		public override bool IsClosed
		{
			get { return closed; }
		}

		public override int Depth
		{
			get { return 0; }
		}

		public override object this[int ordinal]
		{
			get { return GetValue(ordinal); }
		}

		public override object this[string name]
		{
			get { return GetValue(GetOrdinal(name)); }
		}

		public override bool Read()
		{
			if (Current == null || rowIndex + 1 >= Current.Rows.Count)
			{
				rowIndex = Current == null ? -1 : Current.Rows.Count;
				return false;
			}
			rowIndex++;
			return true;
		}

		public override bool NextResult()
		{
			if (resultIndex < results.Count)
			{
				resultIndex++;
			}
			rowIndex = -1;
			return Current != null;
		}

		public override void Close()
		{
			closed = true;
			if (ConnectionToClose != null)
			{
				ConnectionToClose.Close();
				ConnectionToClose = null;
			}
		}

		public override DataTable GetSchemaTable()
		{
			return null;
		}

		public override string GetName(int ordinal)
		{
			return Current.Names[ordinal];
		}

		public override int GetOrdinal(string name)
		{
			int index = Array.IndexOf(Current.Names, name);
			if (index == -1)
			{
				index = Array.FindIndex(Current.Names, n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase));
			}
			if (index == -1)
			{
				throw new IndexOutOfRangeException(name);
			}
			return index;
		}

		public override Type GetFieldType(int ordinal)
		{
			return Current.Types[ordinal];
		}

		public override string GetDataTypeName(int ordinal)
		{
			return Current.TypeNames[ordinal];
		}

		public override object GetValue(int ordinal)
		{
			return Row[ordinal];
		}

		public override int GetValues(object[] values)
		{
			int count = Math.Min(values.Length, FieldCount);
			Array.Copy(Row, values, count);
			return count;
		}

		public override bool IsDBNull(int ordinal)
		{
			return Row[ordinal] == DBNull.Value;
		}

		public override bool GetBoolean(int ordinal)
		{
			return Convert.ToBoolean(Row[ordinal]);
		}

		public override byte GetByte(int ordinal)
		{
			return Convert.ToByte(Row[ordinal]);
		}

		public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length)
		{
			throw new NotSupportedException();
		}

		public override char GetChar(int ordinal)
		{
			return Convert.ToChar(Row[ordinal]);
		}

		public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length)
		{
			throw new NotSupportedException();
		}

		public override DateTime GetDateTime(int ordinal)
		{
			return Convert.ToDateTime(Row[ordinal]);
		}

		public override decimal GetDecimal(int ordinal)
		{
			return Convert.ToDecimal(Row[ordinal]);
		}

		public override double GetDouble(int ordinal)
		{
			return Convert.ToDouble(Row[ordinal]);
		}

		public override float GetFloat(int ordinal)
		{
			return Convert.ToSingle(Row[ordinal]);
		}

		public override Guid GetGuid(int ordinal)
		{
			return (Guid)Row[ordinal];
		}

		public override short GetInt16(int ordinal)
		{
			return Convert.ToInt16(Row[ordinal]);
		}

		public override int GetInt32(int ordinal)
		{
			return Convert.ToInt32(Row[ordinal]);
		}

		public override long GetInt64(int ordinal)
		{
			return Convert.ToInt64(Row[ordinal]);
		}

		public override string GetString(int ordinal)
		{
			return Convert.ToString(Row[ordinal]);
		}

		public override IEnumerator GetEnumerator()
		{
			return new DbEnumerator(this);
		}
	}
}
