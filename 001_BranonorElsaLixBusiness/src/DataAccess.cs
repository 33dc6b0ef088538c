using System;
using System.Globalization;
using System.IO;
using System.Xml.XPath;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;

using Branonor.ElsaLix.Common;

namespace Branonor.ElsaLix.Business
{
	/// <summary>
	/// The base for classes that access the data store
	/// </summary>
	public class DataAccess
	{
		/// <summary>
		/// The different types of artifacts
		/// </summary>
		public enum ArtifactType
		{
			None = -1,
			Requirement = 1,
			TestCase = 2,
			Incident = 3,
			Release = 4
		}

		/// <summary>Yes/No Flag values</summary>
		public enum FlagValues
		{
			No = 0,
			Yes = 1
		}

		#region Global Constants
		/// <summary>The class name used to prefix logged messages</summary>
		private const string CLASS_NAME = "Branonor.ElsaLix.Business.DataAccess::";

		/// <summary>For parameters that should be null we use a special value</summary>
		public const int NullParameterInt = -1;
		/// <summary>For parameters that should be null we specify it as an empty string (not Null!)</summary>
		public const string NullParameterString = "";
		/// <summary>For parameters that should be null we use a special value</summary>
		public static DateTime NullParameterDateTime = DateTime.Parse("1/1/0001");
        /// <summary>This is the prefix added to a name when an artifact is being copied</summary>
		protected const string CopiedArtifactNamePrefix = "Copy of ";
		#endregion

        #region Dataset Extended Property Constants

		protected const string DataSetExtendedProperties_LogHistory						= "LogHistory";
		protected const string DataSetExtendedProperties_SourceColumnAlias				= "SourceColumnAlias";
		protected const string DataSetExtendedProperties_SourceColumnPhysical			= "SourceColumnPhysical";
		protected const string DataSetExtendedProperties_LookupRelationship				= "LookupRelationship";
		protected const string DataSetExtendedProperties_LookupColumn					= "LookupColumn";
		protected const string DataSetExtendedProperties_SourceTable					= "SourceTable";
		protected const string DataSetExtendedProperties_LogLookup						= "LogLookup";
		protected const string DataSetExtendedProperties_Length						    = "Length";
		#endregion
		#region Class Properties
		/// <summary>The class that allows us to access the database</summary>
		protected OleDbDataAdapter dataAdapter;
		/// <summary>Used to retrieve data from the SQL database</summary>
		protected OleDbCommand selectCommand;
		/// <summary>Used to insert data into the SQL database</summary>
		private OleDbCommand insertCommand;
		/// <summary>Used to update the SQL database</summary>
		private OleDbCommand updateCommand;
		/// <summary>Used to delete data from the SQL database</summary>
		private OleDbCommand deleteCommand;
		/// <summary>Represents a connection to the SQL database</summary>
		private OleDbConnection tstDbConnection;
		/// <summary>Used as part of the data access layer to link the dataset and SQL DB</summary>
		/// <remarks>This is the list of 'Yes/No' flags</remarks>
		protected SortedList activeFlags;
		/// <summary>Used as part of the data access layer to link the dataset and SQL DB</summary>
		/// <remarks>This is the list of pagination options</remarks>
		protected SortedList paginationOptions;
		#endregion
		#region Class Properties and Internal Variables
		/// <summary>A collection of properties that are used to select, insert, update and
		/// delete DataSet information from the database</summary>
		private DataAccessPropertyCollection propertyItems;
		/// <summary>Used to store additional WHERE constraints on UPDATE commands</summary>
		private string updateAdditionalConstraints;
		/// <summary>Used to store additional WHERE constraints on DELETE commands</summary>
		private string deleteAdditionalConstraints;
		/// <summary>Used to store the custom insert command (otherwise auto-gen'ed)</summary>
		private string insertCustomCommand;
		/// <summary>Used to store the custom update command (otherwise auto-gen'ed)</summary>
		private string updateCustomCommand;
		/// <summary>Used to store the custom delete command (otherwise auto-gen'ed)</summary>
		private string deleteCustomCommand;
		/// <summary>Holds the custom insert command for the DataSet</summary>
		protected string InsertCustomCommand
		{
			get
			{
				return insertCustomCommand;
			}
			set
			{
				insertCustomCommand = value;
			}
		}
		/// <summary>Holds the custom update command for the DataSet</summary>
		protected string UpdateCustomCommand
		{
			get
			{
				return updateCustomCommand;
			}
			set
			{
				updateCustomCommand = value;
			}
		}
		/// <summary>Holds the custom delete command for the DataSet</summary>
		protected string DeleteCustomCommand
		{
			get
			{
				return deleteCustomCommand;
			}
			set
			{
				deleteCustomCommand = value;
			}
		}
		/// <summary>Additional constraints on the delete commands</summary>
		protected string DeleteAdditionalConstraints
		{
			get
			{
				return deleteAdditionalConstraints;
			}
			set
			{
				deleteAdditionalConstraints = value;
			}
		}
		/// <summary>Additional constraints on the update commands</summary>
		protected string UpdateAdditionalConstraints
		{
			get
			{
				return updateAdditionalConstraints;
			}
			set
			{
				updateAdditionalConstraints = value;
			}
		}
		/// <summary>Collection of parameters to pass in to commands
		/// and extract/insert data from/into</summary>
		protected DataAccessPropertyCollection PropertyItems
		{
			get
			{
				return propertyItems;
			}
		}
		#endregion
		#region Dataset Schema Methods
		/// <summary>This structure holds the various dataset schema loaded at run-time so that we
		/// can look up the dataset fields without have to hard-code any reference in SQL statements. When writing your
		/// own dataset schema you must make sure that all fields are decorated with the SourceColumn extended property
		/// otherwise you will get an error</summary>
		private static Hashtable dataSetSchemas = new Hashtable();
		/// <summary>This structure holds the various dataset schema loaded at run-time so that we
		/// can look up the dataset fields without have to hard-code any reference in SQL statements. When writing your
		/// own dataset schema you must make sure that all fields are decorated with the SourceColumn extended property
		/// otherwise you will get an error</summary>		
		protected static Hashtable DataSetSchemas
		{
			get
			{
				return dataSetSchemas;
			}
		}
		/// <summary>Automatically loads the dataset schema from the specified directory when the first instance of this
		/// class is instantiated. Can be used by any of the derived DataAccess classes after this</summary>
		static DataAccess()
		{
			// This runs once per AppDomain, before the first use of any DataAccess type. An
			// unreadable schema directory or XSD makes the type unusable for the process lifetime.
			Logger.LogEnteringEvent(CLASS_NAME + "DataAccess(static)");

			//Get the list of XSD files and cache their meta-data
			string[] xsdFilenames = Directory.GetFiles(Configuration.GetDataSetSchemasSetting(), "*.xsd");
			for (int i = 0; i < xsdFilenames.Length; i++)
			{
				string xsdFilename = Path.GetFileName(xsdFilenames[i]);
				Logger.LogTraceEvent(CLASS_NAME + "DataAccess(static)", "Loading '" + xsdFilename + "' into DataSet schema cache");
				DataSet dataSetDefn = new DataSet();
				//Load the XSD
				dataSetDefn.ReadXmlSchema(xsdFilenames[i]);
				//Add to collection, using the dataset namespace as the key
				string uriEntry = dataSetDefn.Namespace;
				// Hashtable.Add throws on a duplicate key, so two XSD files declaring the same
				// dataset namespace stop the static initialisation.
				DataSetSchemas.Add(uriEntry, dataSetDefn);
			}
			Logger.LogExitingEvent(CLASS_NAME + "DataAccess(static)");
		}

		#endregion
		#region Constructors

		/// <summary>Constructs the underlying data access components</summary>
		public DataAccess()
		{
			Logger.LogEnteringEvent(CLASS_NAME + "DataAccess");
			//Instantiate the database components
			tstDbConnection = new OleDbConnection();
			dataAdapter = new OleDbDataAdapter();

			deleteCommand = new OleDbCommand();
			insertCommand = new OleDbCommand();
			selectCommand = new OleDbCommand();
			updateCommand = new OleDbCommand();

			//Instantiate our 'helper' dataset properties
			propertyItems = new DataAccessPropertyCollection();

			//Set the SQL Connection value
			tstDbConnection.ConnectionString = Configuration.GetConnectionStringSetting();
			//Add a handler for the feedback info messages (we use these to allow for debugging of stored procedures)
			tstDbConnection.InfoMessage += new System.Data.OleDb.OleDbInfoMessageEventHandler(tstDbConnection_InfoMessage);
			// All four commands are shared per instance and rebuilt before each save. An instance
			// must therefore not be used for overlapping operations.
			dataAdapter.DeleteCommand = deleteCommand;
			dataAdapter.InsertCommand = insertCommand;
			dataAdapter.SelectCommand = selectCommand;
			dataAdapter.UpdateCommand = updateCommand;
			Logger.LogExitingEvent(CLASS_NAME + "DataAccess");
		}
		#endregion
		#region Protected Servers Utilities
		/// <summary>
		/// Returns the SQL database physical column name for the supplied dataset column name
		/// </summary>
		/// <param name="dataSetColumn">The dataset column to use</param>
		/// <returns>The SQL database column name</returns>
		/// <exception cref="System.Exception">Thrown if the alias extended property is missing</exception>
		private string GetSourceColumn(DataColumn dataSetColumn)
		{
			//Make sure extended properties alias is specified
			if (((Hashtable)dataSetColumn.ExtendedProperties)[DataSetExtendedProperties_SourceColumnAlias] == null)
			{
				throw new System.Exception("Cannot locate the source column for dataset property '" + dataSetColumn.ColumnName + "'");
			}

			//If the physical column name is not explicitly specified, just use the alias
			if (((Hashtable)dataSetColumn.ExtendedProperties)[DataSetExtendedProperties_SourceColumnPhysical] == null)
			{
				// With no physical name, the alias doubles as the database column name.
				return (string)((Hashtable)dataSetColumn.ExtendedProperties)[DataSetExtendedProperties_SourceColumnAlias];
			}

			//Otherwise return the physical column name
			return (string)((Hashtable)dataSetColumn.ExtendedProperties)[DataSetExtendedProperties_SourceColumnPhysical];
		}

		/// <summary>
		/// Truncates the specified input parameter to the required length
		/// </summary>
		/// <param name="input">The original string to truncate</param>
		/// <param name="maxLength">The maximum size</param>
		/// <returns>The truncated string or the original string</returns>
		protected string Truncate(string input, int maxLength)
		{
			// Truncate throws on a null input. A maxLength above the input length returns the
			// input unchanged.
			if (input.Length > maxLength)
			{
				string result = input.Substring(0, maxLength);
				return result;
			}
			else
			{
				return input;
			}
		}
		/// <summary>Retrieves data using the specified dataset object and source</summary>
		/// <param name="dataSet">The dataset to use - strongly typed</param>
		/// <param name="srcTable">The table inside the dataset to use</param>
		/// <remarks>This is used when specific table(s) from a dataset definition are required
		/// and when there are no input parameters required for the select commmand</remarks>
		protected void Fill(DataSet dataSet, string srcTable)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "Fill");

			selectCommand.Connection = tstDbConnection;
			// The entering event is logged twice on this overload.
			Logger.LogEnteringEvent(CLASS_NAME + "Fill");
			Logger.LogDataCommandEvent(selectCommand);

			// The adapter opens and closes the connection itself when it is closed. The caller
			// must set selectCommand.CommandText and any parameters beforehand.
			int rowsAffected = dataAdapter.Fill(dataSet, srcTable);

			Logger.LogTraceEvent(CLASS_NAME + "Fill", rowsAffected + " rows refreshed");
			Logger.LogExitingEvent(CLASS_NAME + "Fill");
		}
		/// <summary>Retrieves data using the specified dataset object</summary>
		/// <param name="dataSet">The dataset to use - strongly typed</param>
		/// <remarks>This is used when the dataset object only has one table to fill
		/// and when there are no input parameters required for the select commmand</remarks>
		protected void Fill(DataSet dataSet)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "Fill");

			selectCommand.Connection = tstDbConnection;
			Logger.LogDataCommandEvent(selectCommand);

			int rowsAffected = dataAdapter.Fill(dataSet);

			Logger.LogTraceEvent(CLASS_NAME + "Fill", rowsAffected + " rows refreshed");
			Logger.LogExitingEvent(CLASS_NAME + "Fill");
		}
		/// <summary>Updates data using the specified dataset object and table</summary>
		/// <param name="dataSet">The dataset to use - strongly typed</param>
		/// <param name="table">The dataset table to use for update</param>
		/// <param name="artifactType">The artifact type (used for history log)</param>
		/// <param name="changerId">The user making the change (for history log)</param>
		/// <returns>Number of rows that were inserted, deleted, or updated</returns>
		/// <remarks>Used to persist changes in the dataset to the underlying SQL database</remarks>
		protected int Update(DataSet dataSet, string table, DataAccess.ArtifactType artifactType, int changerId)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "Update");
			//Assign the command to the update
			updateCommand.Connection = tstDbConnection;

			//If we need to log history, do so first
			History historyLog;
			//Only do this if we actually have a 'Log-Enabled' dataset
			if (artifactType != ArtifactType.None)
			{
				historyLog = new History();
				historyLog.LogChanges(dataSet, table, artifactType, changerId);
			}

			//Now do the update
			BuildUpdateCommand(dataSet, table);
			Logger.LogDataCommandEvent(updateCommand);
			int rowsAffected = dataAdapter.Update(dataSet, table);
			Logger.LogExitingEvent(CLASS_NAME + "Update");
			return rowsAffected;
		}
		/// <summary>
		/// Creates the insert command if there are insert fields
		/// </summary>
		/// <param name="dataSet">The dataset to build the select from</param>
		/// <param name="table">The table to use</param>
		private void BuildInsertCommand(DataSet dataSet, string table)
		{
			//If we have some insert-capable fields, create an insert command
			if (PropertyItems.Count > 0)
			{
				DataSet dataSetDefn = (DataSet)DataSetSchemas[dataSet.Namespace];

				//Look-up the dataset table for the specified table
				if (((Hashtable)dataSetDefn.Tables[table].ExtendedProperties)[DataSetExtendedProperties_SourceTable] == null)
				{
					throw new System.Exception("Cannot locate the source table for dataset table '" + table + "'");
				}
				string physicalSourceTable = (string)((Hashtable)dataSetDefn.Tables[table].ExtendedProperties)[DataSetExtendedProperties_SourceTable];

				//Need to append the parameter list
				insertCommand.Parameters.Clear();
				string values = "";
				string newId = "";
				string id = "";
				foreach (DataAccessProperty propertyItem in PropertyItems)
				{
					//See if this is the primary key column
					if (propertyItem.PropertyType == DataAccessProperty.DataAccessPropertyType.InsertKey)
					{
						id = GetSourceColumn(dataSetDefn.Tables[table].Columns[propertyItem.Name]);
					}
					//See if we have an insert property
					if (propertyItem.PropertyType == DataAccessProperty.DataAccessPropertyType.InsertData)
					{
						string physicalSourceColumn = GetSourceColumn(dataSetDefn.Tables[table].Columns[propertyItem.Name]);
						//We need to infer the OLEDBType being used for this parameter by examining the dataset
						Type dataType = dataSetDefn.Tables[table].Columns[propertyItem.Name].DataType;
						// Any column type other than int, DateTime or string falls through as a
						// 4-byte Integer parameter.
						OleDbType oleDbType = OleDbType.Integer;
						//Get the field length information in case we need it
						int byteSize = 4;
						if (dataType == typeof(int))
						{
							oleDbType = OleDbType.Integer;
							byteSize = 4;
						}
						if (dataType == typeof(DateTime))
						{
							oleDbType = OleDbType.DBTimeStamp;
							byteSize = 8;
						}
						if (dataType == typeof(string))
						{
							//Get the length of the field
							if (((Hashtable)dataSetDefn.Tables[table].Columns[propertyItem.Name].ExtendedProperties)[DataSetExtendedProperties_Length] == null)
							{
								throw new System.Exception("Cannot get the length information for dataset property '" + propertyItem.Name + "'");
							}
							// Length is stored in the schema as a string, so int.Parse throws if
							// the value is not numeric.
							byteSize = int.Parse((string)((Hashtable)dataSetDefn.Tables[table].Columns[propertyItem.Name].ExtendedProperties)[DataSetExtendedProperties_Length]);
							// Columns whose physical name contains "_YN", in any case, are
							// single-character flags and bind as Char rather than WChar. The
							// declared Length is still used as the size.
							if (physicalSourceColumn.ToUpper().IndexOf("_YN") != -1)
							{
								oleDbType = OleDbType.Char;
							}
							else
							{
								//Take into account the length - which is -1 if
								//we have an 'nvarchar(max)' type
								if (byteSize == -1)
								{
									oleDbType = OleDbType.LongVarWChar;
									byteSize = 1073000000;
								}
								else
								{
									oleDbType = OleDbType.WChar;
								}
							}
						}
						//Add the parameter
						insertCommand.Parameters.Add(new OleDbParameter(
							physicalSourceColumn,
							oleDbType,
							byteSize,
							physicalSourceColumn));
						//Create the list of columns and the list of parameters placeholders
						if (values == "")
						{
							values = values + physicalSourceColumn;
							newId = newId + "?";
						}
						else
						{
							values = values + ", " + physicalSourceColumn;
							newId = newId + ", " + "?";
						}
					}
				}

				//Now create the command text for the insert
				if (InsertCustomCommand == "")
				{
					// Parameters are positional '?' markers, so the order of the values list must
					// match the order of insertCommand.Parameters. Both follow the PropertyItems
					// order.
					insertCommand.CommandText = "INSERT INTO " + physicalSourceTable + " (" + values
						+ ") VALUES (" + newId + "); ";
					if (id != "")
					{
						// The trailing SELECT re-reads the new row by @@IDENTITY, so the adapter
						// can refresh the key and values on the inserted DataRow. It is emitted
						// only when an InsertKey property exists.
						insertCommand.CommandText += "SELECT " + id + ", " + values
						+ " FROM " + physicalSourceTable + " WHERE " + id + " = @@IDENTITY";
					}
				}
				else
				{
					insertCommand.CommandText = InsertCustomCommand;
				}
			}
		}
		/// <summary>Creates the delete command if there are delete key fields</summary>
		/// <param name="dataSet">The dataset to build the select from</param>
		/// <param name="table">The table to use</param>
		private void BuildDeleteCommand(DataSet dataSet, string table)
		{
			//If we have some delete-capable fields, create a delete command
			if (PropertyItems.Count > 0)
			{
				DataSet dataSetDefn = (DataSet)DataSetSchemas[dataSet.Namespace];

				//Look-up the dataset table for the specified table
				if (((Hashtable)dataSetDefn.Tables[table].ExtendedProperties)[DataSetExtendedProperties_SourceTable] == null)
				{
					throw new System.Exception("Cannot locate the source table for dataset table '" + table + "'");
				}
				string physicalSourceTable = (string)((Hashtable)dataSetDefn.Tables[table].ExtendedProperties)[DataSetExtendedProperties_SourceTable];

				//Need to append the parameter list
				deleteCommand.Parameters.Clear();
				string whereClause = "";
				foreach (DataAccessProperty propertyItem in PropertyItems)
				{
					//See if we have a delete key property
					if (propertyItem.PropertyType == DataAccessProperty.DataAccessPropertyType.DeleteKey)
					{
						string physicalSourceColumn = GetSourceColumn(dataSetDefn.Tables[table].Columns[propertyItem.Name]);
						//We need to infer the OLEDBType being used for this parameter by examining the dataset
						Type dataType = dataSetDefn.Tables[table].Columns[propertyItem.Name].DataType;
						OleDbType oleDbType = OleDbType.Integer;
						//Get the field length information in case we need it
						int byteSize = 4;
						if (dataType == typeof(int))
						{
							oleDbType = OleDbType.Integer;
							byteSize = 4;
						}
						if (dataType == typeof(DateTime))
						{
							oleDbType = OleDbType.DBTimeStamp;
							byteSize = 8;
						}
						if (dataType == typeof(string))
						{
							//Get the length of the field
							if (((Hashtable)dataSetDefn.Tables[table].Columns[propertyItem.Name].ExtendedProperties)[DataSetExtendedProperties_Length] == null)
							{
								throw new System.Exception("Cannot get the length information for dataset property '" + propertyItem.Name + "'");
							}
							byteSize = int.Parse((string)((Hashtable)dataSetDefn.Tables[table].Columns[propertyItem.Name].ExtendedProperties)[DataSetExtendedProperties_Length]);
							if (physicalSourceColumn.ToUpper().IndexOf("_YN") != -1)
							{
								oleDbType = OleDbType.Char;
							}
							else
							{
								//Take into account the length - which is -1 if
								//we have an 'nvarchar(max)' type
								if (byteSize == -1)
								{
									oleDbType = OleDbType.LongVarWChar;
									byteSize = 1073000000;
								}
								else
								{
									oleDbType = OleDbType.WChar;
								}
							}
						}
						//Add the parameter
						deleteCommand.Parameters.Add(new OleDbParameter(
							physicalSourceColumn,
							oleDbType,
							byteSize,
							physicalSourceColumn));
						//Create the where clause
						if (whereClause == "")
						{
							whereClause = whereClause + physicalSourceColumn + " = ?";
						}
						else
						{
							whereClause = whereClause + " AND " + physicalSourceColumn + " = ?";
						}
					}
				}

				//Now create the command text for the delete
				if (DeleteCustomCommand == "")
				{
					// DeleteAdditionalConstraints is appended verbatim after the key equality
					// tests, so it must begin with its own connective, such as AND.
					deleteCommand.CommandText = "DELETE FROM " + physicalSourceTable
						+ " WHERE " + whereClause + " "
						+ DeleteAdditionalConstraints;
				}
				else
				{
					deleteCommand.CommandText = DeleteCustomCommand;
				}
			}
		}

		/// <summary>Creates the update command if there are update key fields</summary>
		/// <param name="dataSet">The dataset to build the select from</param>
		/// <param name="table">The table to use</param>
		private void BuildUpdateCommand(DataSet dataSet, string table)
		{
			//If we have some update-capable fields, create an update command
			if (PropertyItems.Count > 0)
			{
				DataSet dataSetDefn = (DataSet)DataSetSchemas[dataSet.Namespace];

				//Look-up the dataset table for the specified table
				if (((Hashtable)dataSetDefn.Tables[table].ExtendedProperties)[DataSetExtendedProperties_SourceTable] == null)
				{
					throw new System.Exception("Cannot locate the source table for dataset table '" + table + "'");
				}
				string physicalSourceTable = (string)((Hashtable)dataSetDefn.Tables[table].ExtendedProperties)[DataSetExtendedProperties_SourceTable];

				//Need to append the parameter list
				updateCommand.Parameters.Clear();
				string updateClause = "";
				foreach (DataAccessProperty propertyItem in PropertyItems)
				{
					if (propertyItem.PropertyType == DataAccessProperty.DataAccessPropertyType.UpdateData)
					{
						string physicalSourceColumn = GetSourceColumn(dataSetDefn.Tables[table].Columns[propertyItem.Name]);
						//We need to infer the OLEDBType being used for this parameter by examining the dataset
						Type dataType = dataSetDefn.Tables[table].Columns[propertyItem.Name].DataType;
						OleDbType oleDbType = OleDbType.Integer;
						//Get the field length information in case we need it
						int byteSize = 4;
						if (dataType == typeof(int))
						{
							oleDbType = OleDbType.Integer;
							byteSize = 4;
						}
						if (dataType == typeof(DateTime))
						{
							oleDbType = OleDbType.DBTimeStamp;
							byteSize = 8;
						}
						if (dataType == typeof(string))
						{
							//Get the length of the field
							if (((Hashtable)dataSetDefn.Tables[table].Columns[propertyItem.Name].ExtendedProperties)[DataSetExtendedProperties_Length] == null)
							{
								throw new System.Exception("Cannot get the length information for dataset property '" + propertyItem.Name + "'");
							}
							byteSize = int.Parse((string)((Hashtable)dataSetDefn.Tables[table].Columns[propertyItem.Name].ExtendedProperties)[DataSetExtendedProperties_Length]);
							if (physicalSourceColumn.ToUpper().IndexOf("_YN") != -1)
							{
								oleDbType = OleDbType.Char;
							}
							else
							{
								//Take into account the length - which is -1 if
								//we have an 'nvarchar(max)' type
								if (byteSize == -1)
								{
									oleDbType = OleDbType.LongVarWChar;
									byteSize = 1073000000;
								}
								else
								{
									oleDbType = OleDbType.WChar;
								}
							}
						}
						//Add the parameter
						updateCommand.Parameters.Add(new OleDbParameter(
							physicalSourceColumn,
							oleDbType,
							byteSize,
							physicalSourceColumn));
						//Create the update clause
						if (updateClause == "")
						{
							updateClause = updateClause + "SET " + physicalSourceColumn + " = ?";
						}
						else
						{
							updateClause = updateClause + ", " + physicalSourceColumn + " = ?";
						}
					}
				}

				//Create the whereClause
				string whereClause = "";
				foreach (DataAccessProperty propertyItem in PropertyItems)
				{
					if (propertyItem.PropertyType == DataAccessProperty.DataAccessPropertyType.UpdateKey)
					{
						string physicalSourceColumn = GetSourceColumn(dataSetDefn.Tables[table].Columns[propertyItem.Name]);
						//We need to infer the OLEDBType being used for this parameter by examining the dataset
						Type dataType = dataSetDefn.Tables[table].Columns[propertyItem.Name].DataType;
						OleDbType oleDbType = OleDbType.Integer;
						//Get the field length information in case we need it
						int byteSize = 4;
						if (dataType == typeof(int))
						{
							oleDbType = OleDbType.Integer;
							byteSize = 4;
						}
						if (dataType == typeof(DateTime))
						{
							oleDbType = OleDbType.DBTimeStamp;
							byteSize = 8;
						}
						if (dataType == typeof(string))
						{
							//Get the length of the field
							if (((Hashtable)dataSetDefn.Tables[table].Columns[propertyItem.Name].ExtendedProperties)[DataSetExtendedProperties_Length] == null)
							{
								throw new System.Exception("Cannot get the length information for dataset property '" + propertyItem.Name + "'");
							}
							byteSize = int.Parse((string)((Hashtable)dataSetDefn.Tables[table].Columns[propertyItem.Name].ExtendedProperties)[DataSetExtendedProperties_Length]);
							// Key columns never get the -1/LongVarWChar mapping, unlike the data
							// columns above.
							if (physicalSourceColumn.ToUpper().IndexOf("_YN") != -1)
							{
								oleDbType = OleDbType.Char;
							}
							else
							{
								oleDbType = OleDbType.WChar;
							}
						}
						//Add the parameter
						updateCommand.Parameters.Add(new OleDbParameter(
							physicalSourceColumn,
							oleDbType,
							byteSize,
							physicalSourceColumn));
						//Create the where clause
						if (whereClause == "")
						{
							whereClause = whereClause + "WHERE " + physicalSourceColumn + " = ?";
						}
						else
						{
							whereClause = whereClause + " AND " + physicalSourceColumn + " = ?";
						}
					}
				}

				//Now create the command text for the update
				if (UpdateCustomCommand == "")
				{
					// The empty update or where clause is still concatenated when no matching
					// properties exist. UpdateAdditionalConstraints is appended raw after the
					// WHERE clause.
					updateCommand.CommandText = "UPDATE " + physicalSourceTable + " "
						+ updateClause + " " + whereClause + " "
						+ UpdateAdditionalConstraints;
				}
				else
				{
					updateCommand.CommandText = UpdateCustomCommand;
				}
			}
		}

		/// <summary>Updates data using the specified dataset object and table</summary>
		/// <param name="dataSet">The dataset to use - strongly typed</param>
		/// <param name="table">The dataset table to use for update</param>
		/// <returns>Number of rows that were inserted, deleted, or updated</returns>
		/// <remarks>Used to persist changes in the dataset to the underlying SQL database</remarks>
		protected int Update(DataSet dataSet, string table)
		{
			// NullParameterInt stands in as the changer when no history is logged.
			return Update(dataSet, table, ArtifactType.None, NullParameterInt);
		}
		/// <summary>Updates data using the specified dataset object and table</summary>
		/// <param name="dataSet">The dataset to use - strongly typed</param>
		/// <param name="table">The dataset table to use for update</param>
		protected void Save(DataSet dataSet, string table)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "Save");
			try
			{
				//Create the various commands in prep for the save - note that the select command
				//is assumed to be set from the original retrieval operation
				insertCommand.Connection = tstDbConnection;
				deleteCommand.Connection = tstDbConnection;
				updateCommand.Connection = tstDbConnection;

				// All three commands are rebuilt from the same PropertyItems, which hold the
				// insert, delete and update property kinds together.
				BuildInsertCommand(dataSet, table);
				BuildDeleteCommand(dataSet, table);
				BuildUpdateCommand(dataSet, table);

				//Perform the commit - updates, deletes, inserts
				dataAdapter.Update(dataSet, table);

				Logger.LogDataCommandEvent(insertCommand);
				Logger.LogDataCommandEvent(deleteCommand);
				Logger.LogDataCommandEvent(updateCommand);
			}
			catch (System.Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "Save", exception);
				Logger.Flush(); //Ensure all messages are written and closed
				// "throw exception" rethrows the same object but resets its stack trace to this
				// frame.
				throw exception;
			}
			Logger.LogExitingEvent(CLASS_NAME + "Save");
		}

		/// <summary>Inserts data using the specified dataset object and table</summary>
		/// <param name="dataSet">The dataset to use - strongly typed</param>
		/// <param name="table">The dataset table to use for update</param>
		protected void Insert(DataSet dataSet, string table)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "Insert");
			try
			{
				//Create the various commands in prep for the save - note that the select command
				//is assumed to be set from the original retrieval operation
				insertCommand.Connection = tstDbConnection;
				BuildInsertCommand(dataSet, table);

				Logger.LogDataCommandEvent(insertCommand);

				//Perform the commit - updates, deletes, inserts
				dataAdapter.Update(dataSet, table);
			}
			catch (System.Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "Insert", exception);
				Logger.Flush(); //Ensure all messages are written and closed
				throw exception;
			}
			Logger.LogExitingEvent(CLASS_NAME + "Insert");
		}
		/// <summary>
		/// Encodes the string to reduce the risk of SQL injection attacks
		/// </summary>
		/// <param name="input">The input string</param>
		/// <returns>The output string</returns>
		/// <remarks>Doubles any single quote characters</remarks>
		protected string SqlEncode(string input)
		{
			// This only doubles single quotes for values placed inside '...' literals. It gives no
			// protection to unquoted numeric or identifier positions.
			return input.Replace("'", "''");
		}
		/// <summary>
		/// Formats the DateTime as a culture invariant string for use with dynamically created SQL queries
		/// </summary>
		/// <param name="dateTime">The source datetime</param>
		/// <returns>The formatted datetime</returns>
		/// <remarks>Uses Access format</remarks>
		protected string CultureInvariantDateTime(DateTime dateTime)
		{
			// The fixed pattern with InvariantInfo keeps the text independent of the server
			// culture. The ODBC {ts'...'} escape wraps it, for example 2024-01-31 14:05:00 becomes
			// {ts'2024-01-31 14:05:00'}.
			string result = dateTime.ToString("yyyy-MM-dd HH:mm:ss", DateTimeFormatInfo.InvariantInfo);
            return "{ts'" + result + "'}";
		}
		/// <summary>Deletes data using the specified dataset object and table</summary>
		/// <param name="dataSet">The dataset to use - strongly typed</param>
		/// <param name="table">The dataset table to use for deletion</param>
		/// <returns>The number of rows affected</returns>
		protected int Delete(DataSet dataSet, string table)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "Delete");
			//Assign the command to the update
			deleteCommand.Connection = tstDbConnection;

			//Now do the delete
			BuildDeleteCommand(dataSet, table);
			Logger.LogDataCommandEvent(deleteCommand);
			int rowsAffected = dataAdapter.Update(dataSet, table);
			Logger.LogExitingEvent(CLASS_NAME + "Delete");
			return rowsAffected;
		}
		/// <summary>
		/// Clears the property items and additional constraints
		/// </summary>
		protected void Clear()
		{
			//Clear the property items
			PropertyItems.Clear();

			//Clear additional constraits
			UpdateAdditionalConstraints = "";
			DeleteAdditionalConstraints = "";

			//Clear custom commands
			InsertCustomCommand = "";
			UpdateCustomCommand = "";
			DeleteCustomCommand = "";
		}
        /// <summary>Deletes data using the specified dataset object and table</summary>
        /// <param name="dataSetNamespace">The namespace of the strongly typed dataset</param>
        /// <param name="table">The dataset table to use for deletion</param>
        protected void Delete(string dataSetNamespace, string table)
        {
            Logger.LogEnteringEvent(CLASS_NAME + "Delete");
            deleteCommand.Connection = tstDbConnection;
            if (PropertyItems.Count > 0)
            {
                DataSet dataSetDefn = (DataSet)DataSetSchemas[dataSetNamespace];

                //Look-up the dataset table for the specified table
                if (((Hashtable)dataSetDefn.Tables[table].ExtendedProperties)[DataSetExtendedProperties_SourceTable] == null)
                {
                    throw new System.Exception("Cannot locate the source table for dataset table '" + table + "'");
                }
                string physicalSourceTable = (string)((Hashtable)dataSetDefn.Tables[table].ExtendedProperties)[DataSetExtendedProperties_SourceTable];

                //Need to append the parameter list
                deleteCommand.Parameters.Clear();
                string whereClause = "";
                foreach (DataAccessProperty propertyItem in PropertyItems)
                {
                    //See if we have a delete key property
                    if (propertyItem.PropertyType == DataAccessProperty.DataAccessPropertyType.DeleteKey)
                    {
                        string physicalSourceColumn = GetSourceColumn(dataSetDefn.Tables[table].Columns[propertyItem.Name]);
                        //We need to infer the OLEDBType being used for this parameter by examining the dataset
                        Type dataType = dataSetDefn.Tables[table].Columns[propertyItem.Name].DataType;
                        OleDbType oleDbType = OleDbType.Integer;
                        //Get the field length information in case we need it
                        int byteSize = 4;
                        if (dataType == typeof(int))
                        {
                            oleDbType = OleDbType.Integer;
                            byteSize = 4;
                        }
                        if (dataType == typeof(DateTime))
                        {
                            oleDbType = OleDbType.DBTimeStamp;
                            byteSize = 8;
                        }
                        if (dataType == typeof(string))
                        {
                            //Get the length of the field
                            if (((Hashtable)dataSetDefn.Tables[table].Columns[propertyItem.Name].ExtendedProperties)[DataSetExtendedProperties_Length] == null)
                            {
                                throw new System.Exception("Cannot get the length information for dataset property '" + propertyItem.Name + "'");
                            }
                            byteSize = int.Parse((string)((Hashtable)dataSetDefn.Tables[table].Columns[propertyItem.Name].ExtendedProperties)[DataSetExtendedProperties_Length]);
                            if (physicalSourceColumn.ToUpper().IndexOf("_YN") != -1)
                            {
                                oleDbType = OleDbType.Char;
                            }
                            else
                            {
                                oleDbType = OleDbType.WChar;
                            }
                        }
                        //Check column is nullable
                        bool isNullable = dataSetDefn.Tables[table].Columns[propertyItem.Name].AllowDBNull;

                        //Add the parameter - note the name of the parameter must begin with 'Original_' so it is bound to the original key value
                        deleteCommand.Parameters.Add(
                            new OleDbParameter(
                            "Original_" + physicalSourceColumn,
                            oleDbType,
                            byteSize,
                            ParameterDirection.Input,
                            isNullable,
                            0, //Precision
                            0, //Scale
                            physicalSourceColumn,
                            DataRowVersion.Original,
                            propertyItem.PropertyValue));

                        //Create the where clause
                        if (whereClause == "")
                        {
                            whereClause = whereClause + physicalSourceColumn + " = ?";
                        }
                        else
                        {
                            whereClause = whereClause + " AND " + physicalSourceColumn + " = ?";
                        }
                    }
                }

                if (DeleteCustomCommand == "")
                {
                    deleteCommand.CommandText = "DELETE FROM " + physicalSourceTable
                        + " WHERE " + whereClause + " "
                        + DeleteAdditionalConstraints;
                }
                else
                {
                    deleteCommand.CommandText = DeleteCustomCommand;
                }
            }

            Logger.LogDataCommandEvent(deleteCommand);
            // This opens and closes the connection by hand because it runs the command directly
            // rather than through the adapter. The connection is closed even if ExecuteNonQuery throws.
            tstDbConnection.Open();
            try
            {
                deleteCommand.ExecuteNonQuery();
            }
            finally
            {
                tstDbConnection.Close();
            }
            Logger.LogExitingEvent(CLASS_NAME + "Delete");
        }
        /// <summary>Adds the relevant OuterMapping and InnerMapping elements to the
        /// associated data adapter</summary>
        /// <param name="dataSetNamespace">The namespace of the strongly typed dataset</param>
        protected void PopulateTableAndColumnMappings(string dataSetNamespace)
        {
            Logger.LogEnteringEvent(CLASS_NAME + "PopulateTableAndColumnMappings");

            //Check the cached dataset schema has an entry for the specified namespace
            if (DataSetSchemas[dataSetNamespace] == null)
            {
                throw new System.Exception("DataSet namespace not found in the cached meta-data");
            }
            DataSet dataSetDefn = (DataSet)DataSetSchemas[dataSetNamespace];

            //Iterate through all the tables adding the required columns
            foreach (DataTable table in dataSetDefn.Tables)
            {
                //Add the actual table mappings
                DataTableMapping tableMapping = new DataTableMapping(table.TableName, table.TableName);
                dataAdapter.TableMappings.Add(tableMapping);

                //Now all the columns the required column mappings
                foreach (DataColumn column in table.Columns)
                {
                    //We exploit the SourceColumnAlias extended property to get the mapping of
                    //the Source column to the dataset column. We ignore the SourceColumnPhysical
                    //property as the dataset uses the alias
                    if (((Hashtable)column.ExtendedProperties)[DataSetExtendedProperties_SourceColumnAlias] == null)
                    {
                        throw new System.Exception("Cannot find source column alias property for column '" + column.ColumnName + "'");
                    }
                    // The source name is the alias, matching the AS aliases produced by the SELECT
                    // statements.
                    tableMapping.ColumnMappings.Add((string)((Hashtable)column.ExtendedProperties)[DataSetExtendedProperties_SourceColumnAlias], column.ColumnName);
                }
            }
            Logger.LogExitingEvent(CLASS_NAME + "PopulateTableAndColumnMappings");
        }

        /// <summary>
        /// Executes a non-parameterized query (typically a DROP or CREATE statement
        /// for updating the database
        /// </summary>
        /// <param name="sqlCommand">The command to call</param>
        protected void ExecuteNonQuery(string sqlCommand)
        {
            Logger.LogEnteringEvent(CLASS_NAME + "ExecuteNonQuery");

            OleDbCommand command = new OleDbCommand(sqlCommand);
            command.Connection = tstDbConnection;

            Logger.LogTraceEvent(CLASS_NAME + "ExecuteNonQuery", sqlCommand);

            // The command runs as-is with no parameters, so the caller must escape any embedded
            // values, for example with SqlEncode. The connection is closed even if the statement
            // throws.
            try
            {
                command.Connection.Open();
                command.ExecuteNonQuery();
            }
            finally
            {
                command.Connection.Close();
                command.Dispose();
            }

            Logger.LogExitingEvent(CLASS_NAME + "ExecuteNonQuery");
        }
        #endregion

        #region Public Database Operation Methods
		/// <summary>Retrieves the list of all the active artifact types</summary>
		/// <returns>Artifact types dataset</returns>
		public DataSet RetrieveArtifactTypes()
		{
			DataSet dataSet = new DataSet();			
			Logger.LogEnteringEvent(CLASS_NAME + "RetrieveArtifactTypes");

			try
			{
			    // The AS aliases must match the column mappings and dataset column names used by
			    // the "ArtifactType" table.
			    this.selectCommand.CommandText = "SELECT\tARTIFACT_TYPE_ID AS ArtifactTypeId, NAME AS Name, ACTIVE_YN AS ActiveYn FROM\tTST_ARTIFACT_TYPE WHERE\tACTIVE_YN = 'Y' ORDER BY ARTIFACT_TYPE_ID";
				Fill(dataSet, "ArtifactType");
			}
			catch (System.Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "RetrieveArtifactTypes", exception);
				Logger.Flush(); //Ensure all messages are written and closed
				throw exception;
			}
			Logger.LogExitingEvent(CLASS_NAME + "RetrieveArtifactTypes");
			return dataSet;
		}

		/// <summary>Toggles the visibility setting of a given field in the filter panel</summary>
		/// <param name="projectId">The current project</param>
		/// <param name="userId">The user whois toggling the visibility</param>
		/// <param name="artifactType">Which artifact type we are toggling</param>
		/// <param name="fieldName">Which field we are toggling</param>
		public void ToggleArtifactFieldListVisibility(int projectId, int userId, DataAccess.ArtifactType artifactType, string fieldName)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "ToggleArtifactFieldListVisibility");

			try
			{
				DataSet dataSet = new DataSet();
				// Every filter value is concatenated into the SQL; only the field name goes
				// through SqlEncode, while the ids and artifact type are ints and cannot carry
				// quotes.
				selectCommand.CommandText = "SELECT\tARF.ARTIFACT_FIELD_ID AS ArtifactFieldId, ARF.NAME AS Name, ARF.CAPTION AS Caption, UAF.VISIBLE_YN VisibleYn, ARF.LIST_DEFAULT_YN AS ListDefaultYn FROM\tTST_ARTIFACT_FIELD ARF LEFT JOIN \t(SELECT ARTIFACT_FIELD_ID, VISIBLE_YN FROM TST_USER_ARTIFACT_FIELD WHERE PROJECT_ID = " + projectId + " AND USER_ID = " + userId + ") UAF ON\tARF.ARTIFACT_FIELD_ID = UAF.ARTIFACT_FIELD_ID WHERE \tARF.ACTIVE_YN = 'Y' AND \tARF.LIST_CONFIG_YN = 'Y' AND\tARF.ARTIFACT_TYPE_ID = " + (int)artifactType + " AND\tARF.NAME = '" + SqlEncode(fieldName) + "'";
				Fill(dataSet, "ArtifactField");

				//If we have no user setting yet, insert one, otherwise flip the existing setting
				if (dataSet.Tables["ArtifactField"].Rows[0]["VisibleYn"] == DBNull.Value)
				{
					//We need to insert the setting
					int artifactFieldId = (int)dataSet.Tables["ArtifactField"].Rows[0]["ArtifactFieldId"];
					// With no per-user row yet, the effective value is the list default, so the
					// new row stores the inverse of that default. For example, ListDefaultYn 'Y'
					// inserts 'N'.
					string visibleYn = ((string)dataSet.Tables["ArtifactField"].Rows[0]["ListDefaultYn"] == "Y") ? "N" : "Y";
					ExecuteNonQuery("INSERT INTO TST_USER_ARTIFACT_FIELD (ARTIFACT_FIELD_ID, PROJECT_ID, USER_ID, VISIBLE_YN) VALUES(" + artifactFieldId + ", " + projectId + ", " + userId + ", '" + visibleYn + "')");
				}
				else
				{
					//We need to update the setting
					int artifactFieldId = (int)dataSet.Tables["ArtifactField"].Rows[0]["ArtifactFieldId"];
					// An existing per-user row is flipped directly: 'Y' becomes 'N', and any other
					// value becomes 'Y'.
					string visibleYn = ((string)dataSet.Tables["ArtifactField"].Rows[0]["VisibleYn"] == "Y") ? "N" : "Y";
					ExecuteNonQuery("UPDATE TST_USER_ARTIFACT_FIELD SET VISIBLE_YN = '" + visibleYn + "' WHERE ARTIFACT_FIELD_ID = " + artifactFieldId + " AND PROJECT_ID = " + projectId + " AND USER_ID = " + userId);
				}
			}
			catch (System.Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "ToggleArtifactFieldListVisibility", exception);
				Logger.Flush(); //Ensure all messages are written and closed
				throw exception;
			}
			Logger.LogExitingEvent(CLASS_NAME + "ToggleArtifactFieldListVisibility");
		}

		/// <summary>
		/// Returns the logging type for a given field from the dataset meta-data
		/// </summary>
		/// <param name="dataSetNamespace">The dataset to use</param>
		/// <param name="table">The table</param>
		/// <param name="propertyName">The property/column</param>
		/// <returns>The logging type</returns>
		public string GetLookupField(string dataSetNamespace, string table, string propertyName)
		{
			string intLookupType = "";
			DataSet dataSetDefn = (DataSet)DataSetSchemas[dataSetNamespace];
			if (dataSetDefn != null)
			{
				// A column with no LogLookup property yields "". An unknown namespace also yields
				// "", but an unknown table or column throws.
				if (((Hashtable)dataSetDefn.Tables[table].Columns[propertyName].ExtendedProperties)[DataSetExtendedProperties_LogLookup] != null)
				{
					intLookupType = (string)((Hashtable)dataSetDefn.Tables[table].Columns[propertyName].ExtendedProperties)[DataSetExtendedProperties_LogLookup];
				}
			}
			return intLookupType;
		}

        /// <summary>Returns the data type for a given field from the dataset meta-data</summary>
        /// <param name="dataSetNamespace">The dataset to use</param>
        /// <param name="table">The table</param>
        /// <param name="propertyName">The property/column</param>
        /// <returns>The data type</returns>
        public Type GetFieldDataType(string dataSetNamespace, string table, string propertyName)
        {
            DataSet dataSetDefn = (DataSet)DataSetSchemas[dataSetNamespace];
            // Unlike GetLookupField, an unknown namespace here throws NullReferenceException.
            Type fieldDataType = dataSetDefn.Tables[table].Columns[propertyName].DataType;
            return fieldDataType;
        }

		/// <summary>Retrieves the list of artifact fields that the user has access to</summary>
		/// <param name="projectId">The current project</param>
		/// <param name="userId">The user we're viewing the results for</param>
		/// <param name="artifactType">Which artifact to retrieve</param>
		/// <returns>List of fields dataset</returns>
		/// <remarks>Returns both the toggles and their current values</remarks>
        public DataSet RetrieveArtifactFieldsForLists(int projectId, int userId, DataAccess.ArtifactType artifactType)
		{
			DataSet dataSet = new DataSet();

			Logger.LogEnteringEvent(CLASS_NAME + "RetrieveArtifactFieldsForLists");

			try
			{
                // ISNULL falls back to the field's list default when the user has no row, so
                // VisibleYn and Legend always reflect the effective setting. Sorting on VisibleYn
                // puts 'N' fields before 'Y' fields, then orders by default position.
                selectCommand.CommandText = "SELECT\tARF.NAME AS Name, ARF.CAPTION AS Caption, ISNULL(UAF.VISIBLE_YN, ARF.LIST_DEFAULT_YN) AS VisibleYn, (CASE ISNULL(UAF.VISIBLE_YN, ARF.LIST_DEFAULT_YN) WHEN 'Y' THEN 'Hide ' ELSE 'Show ' END) + ARF.CAPTION AS Legend FROM\tTST_ARTIFACT_FIELD ARF LEFT JOIN \t(SELECT ARTIFACT_FIELD_ID, VISIBLE_YN FROM TST_USER_ARTIFACT_FIELD WHERE PROJECT_ID = " + projectId + " AND USER_ID = " + userId + ") UAF ON\tARF.ARTIFACT_FIELD_ID = UAF.ARTIFACT_FIELD_ID WHERE \tARF.ACTIVE_YN = 'Y' AND \tARF.LIST_CONFIG_YN = 'Y' AND\tARF.ARTIFACT_TYPE_ID = " + (int)artifactType + " ORDER BY VisibleYn, ARF.LIST_DEFAULT_POSITION";
				Fill(dataSet, "ArtifactFields");
			}
			catch (System.Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "RetrieveArtifactFieldsForLists", exception);
				Logger.Flush(); //Ensure all messages are written and closed
				throw exception;
			}
			Logger.LogExitingEvent(CLASS_NAME + "RetrieveArtifactFieldsForLists");
			return dataSet;
		}

		/// <summary>Retrieves the list of Yes/No flag values</summary>
		/// <returns>Flag values list</returns>
		public SortedList RetrieveFlagLookup()
		{
			Logger.LogEnteringEvent(CLASS_NAME + "RetrieveFlagLookup");
			try
			{
				// The flag and page-size lists are built lazily once per instance and returned by
				// reference, so callers share and can alter the cached list.
				if (this.activeFlags == null)
				{
					this.activeFlags = new SortedList();

					//Add All Entries
					this.activeFlags.Add("Y", "Yes");
					this.activeFlags.Add("N", "No");
				}
			}
			catch (System.Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "RetrieveFlagLookup", exception);
				Logger.Flush(); //Ensure all messages are written and closed
				throw exception;
			}
			Logger.LogExitingEvent(CLASS_NAME + "RetrieveFlagLookup");
			return this.activeFlags;
		}

		/// <summary>Retrieves the possible list of pagination values for the artifact listings</summary>
		/// <returns>Possible pagination options</returns>
		public SortedList RetrievePaginationOptions()
		{
			Logger.LogEnteringEvent(CLASS_NAME + "RetrievePaginationOptions");
			try
			{
                if (this.paginationOptions == null)
                {
                    this.paginationOptions = new SortedList();

                    //Add All Entries
                    this.paginationOptions.Add(15, 15);
                    this.paginationOptions.Add(30, 30);
                    this.paginationOptions.Add(50, 50);
                    this.paginationOptions.Add(100, 100);
                    this.paginationOptions.Add(250, 250);
                    this.paginationOptions.Add(500, 500);
                }
			}
			catch (System.Exception exception)
			{
				Logger.LogErrorEvent(CLASS_NAME + "RetrievePaginationOptions", exception);
				Logger.Flush(); //Ensure all messages are written and closed
				throw exception;
			}
			Logger.LogExitingEvent(CLASS_NAME + "RetrievePaginationOptions");
			return this.paginationOptions;
		}
		#endregion
		#region Event Handlers

		/// <summary>Event handler triggered whenever an info message is sent from the database</summary>
		/// <param name="sender">The sender</param>
		/// <param name="e">The arguments</param>
		/// <remarks>Used for debugging stored procedures by allow information messages to be sent to error log
		/// or trapped in the application</remarks>
        protected virtual void tstDbConnection_InfoMessage(object sender, System.Data.OleDb.OleDbInfoMessageEventArgs e)
		{
			//Method intentionally left empty.
		}

		#endregion
	}
}
