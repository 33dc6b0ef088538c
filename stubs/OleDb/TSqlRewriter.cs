// Stand-in for SQL Server's T-SQL engine behind the OLE DB provider: rewrites the T-SQL
// batches the code sends into PostgreSQL and runs them, one statement at a time, on one
// Npgsql connection. Handled: '?' positional parameters; batches split at ';' with
// DECLARE/SET/SELECT @variable (kept on the client), IF ... ELSE and @@IDENTITY (lastval());
// TOP n (also nested, as LIMIT n); ISNULL, LEN, GETDATE(), string '+', CAST type names and
// CAST(FLOOR(CAST(d AS FLOAT)) AS DATETIME); ODBC {ts'...'} literals; N'...'; [names];
// case-insensitive LIKE; NULLs sorted as SQL Server sorts them; ORDER BY after UNION.
// Result columns keep the names the SQL wrote; COUNT/SUM come back as Int32 like T-SQL's INT.
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Npgsql;
using NpgsqlTypes;

namespace System.Data.OleDb
{
	/// <summary>Runs one T-SQL batch on PostgreSQL</summary>
	internal sealed class TSqlRewriter
	{
		private sealed class Token
		{
			internal string Text;
			internal string Space;
			internal string Suffix = "";
			internal string Tail = "";
			/// <summary>w word, s string, n number, p punctuation, q '?', v @variable, e {escape}</summary>
			internal char Kind;
			internal int Match = -1;
			internal int Param = -1;
		}

		private static readonly HashSet<string> Keywords = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
		{
			"AND", "OR", "NOT", "IN", "ON", "WHERE", "SELECT", "FROM", "THEN", "ELSE", "WHEN", "AS", "BY", "JOIN",
			"EXISTS", "VALUES", "CASE", "END", "IS", "LIKE", "NULL", "SET", "UNION", "ALL", "DISTINCT", "TOP",
			"ORDER", "GROUP", "HAVING", "INTO", "LEFT", "RIGHT", "INNER", "OUTER", "ASC", "DESC", "BETWEEN"
		};

		private static readonly HashSet<string> StringFunctions = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
		{
			"RTRIM", "LTRIM", "UPPER", "LOWER", "SUBSTRING", "REPLACE"
		};

		private readonly NpgsqlConnection connection;
		private readonly List<OleDbParameter> parameters = new List<OleDbParameter>();
		private readonly string commandText;
		private readonly List<Token> tokens;
		private readonly Dictionary<string, object> variables = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
		private readonly List<OleDbDataReader.Result> results = new List<OleDbDataReader.Result>();
		private int recordsAffected = -1;
		private string currentSql;

		internal TSqlRewriter(NpgsqlConnection connection, string commandText, OleDbParameterCollection parameters)
		{
			this.connection = connection;
			this.commandText = commandText;
			foreach (OleDbParameter parameter in parameters)
			{
				this.parameters.Add(parameter);
			}
			tokens = Tokenize(commandText);
		}

		/// <summary>Runs the batch and returns its buffered results</summary>
		internal OleDbDataReader Execute()
		{
			try
			{
				RunStatements(0, tokens.Count);
			}
			catch (OleDbException)
			{
				throw;
			}
			catch (Exception exception)
			{
				throw Wrap(exception, currentSql ?? commandText);
			}
			return new OleDbDataReader(results, recordsAffected);
		}

		/// <summary>Turns a database error into an OleDbException with the OLE DB error code</summary>
		internal static OleDbException Wrap(Exception exception, string sql)
		{
			PostgresException postgresException = exception as PostgresException;
			int errorCode = OleDbException.Fail;
			if (postgresException != null)
			{
				errorCode = postgresException.SqlState.StartsWith("23") ? OleDbException.IntegrityViolation : OleDbException.ErrorsInCommand;
			}
			else if (!(exception is NpgsqlException))
			{
				errorCode = OleDbException.ErrorsInCommand;
			}
			string message = (postgresException != null ? postgresException.SqlState + ": " + postgresException.MessageText : exception.Message)
				+ (sql == null ? "" : " [SQL: " + sql + "]");
			return new OleDbException(message, errorCode, exception);
		}

		#region Tokens

		private static List<Token> Tokenize(string sql)
		{
			List<Token> list = new List<Token>();
			StringBuilder space = new StringBuilder();
			int questionMarks = 0;
			int i = 0;
			int n = sql.Length;
			while (i < n)
			{
				char c = sql[i];
				char next = i + 1 < n ? sql[i + 1] : '\0';
				if (char.IsWhiteSpace(c))
				{
					space.Append(c);
					i++;
					continue;
				}
				if (c == '-' && next == '-')
				{
					while (i < n && sql[i] != '\n') i++;
					space.Append(' ');
					continue;
				}
				if (c == '/' && next == '*')
				{
					int close = sql.IndexOf("*/", i + 2, StringComparison.Ordinal);
					i = close < 0 ? n : close + 2;
					space.Append(' ');
					continue;
				}
				Token token = new Token();
				int start = i;
				if (c == '\'' || ((c == 'N' || c == 'n') && next == '\''))
				{
					if (c != '\'') start = ++i;
					i++;
					while (i < n && (sql[i] != '\'' || (i + 1 < n && sql[i + 1] == '\'')))
					{
						i += sql[i] == '\'' ? 2 : 1;
					}
					i++;
					token.Kind = 's';
					token.Text = sql.Substring(start, Math.Min(i, n) - start);
				}
				else if (c == '{' || c == '[' || c == '"')
				{
					char end = c == '{' ? '}' : c == '[' ? ']' : '"';
					int close = sql.IndexOf(end, i + 1);
					i = close < 0 ? n : close + 1;
					token.Kind = c == '{' ? 'e' : 'w';
					// A name in square brackets loses its brackets and goes out as a plain word.
					// PostgreSQL then folds it to lower case and rejects it if it holds a space or
					// is a reserved word, while SQL Server accepts such a name when it is
					// bracketed.
					token.Text = c == '"' ? sql.Substring(start, i - start) : sql.Substring(start + 1, i - start - 2);
				}
				else if (char.IsLetter(c) || c == '_' || c == '@' || c == '#')
				{
					while (i < n && (char.IsLetterOrDigit(sql[i]) || sql[i] == '_' || sql[i] == '@' || sql[i] == '#' || sql[i] == '$')) i++;
					token.Text = sql.Substring(start, i - start);
					token.Kind = c == '@' && !token.Text.StartsWith("@@") ? 'v' : 'w';
				}
				else if (char.IsDigit(c) || (c == '.' && char.IsDigit(next)))
				{
					while (i < n && (char.IsDigit(sql[i]) || sql[i] == '.')) i++;
					token.Kind = 'n';
					token.Text = sql.Substring(start, i - start);
				}
				else
				{
					string two = sql.Substring(i, Math.Min(2, n - i));
					i += two == "<>" || two == "<=" || two == ">=" || two == "!=" || two == "||" ? 2 : 1;
					token.Text = sql.Substring(start, i - start);
					token.Kind = token.Text == "?" ? 'q' : 'p';
					if (token.Kind == 'q') token.Param = questionMarks++;
				}
				token.Space = space.ToString();
				space.Length = 0;
				list.Add(token);
			}
			// Match the brackets
			Stack<int> open = new Stack<int>();
			for (int j = 0; j < list.Count; j++)
			{
				if (list[j].Text == "(" && list[j].Kind == 'p')
				{
					open.Push(j);
				}
				else if (list[j].Text == ")" && list[j].Kind == 'p' && open.Count > 0)
				{
					int o = open.Pop();
					list[o].Match = j;
					list[j].Match = o;
				}
			}
			return list;
		}

		private bool Is(int i, string word)
		{
			return i >= 0 && i < tokens.Count && tokens[i].Kind == 'w' && string.Equals(tokens[i].Text, word, StringComparison.OrdinalIgnoreCase);
		}

		private bool IsText(int i, string text)
		{
			return i >= 0 && i < tokens.Count && tokens[i].Kind == 'p' && tokens[i].Text == text;
		}

		/// <summary>The index after the token at i, jumping over a bracketed group</summary>
		private int Skip(int i)
		{
			return IsText(i, "(") && tokens[i].Match > i ? tokens[i].Match + 1 : i + 1;
		}

		/// <summary>The first token from i on (at the same bracket depth) that is one of the words, or end</summary>
		private int FindWord(int i, int end, params string[] words)
		{
			int caseDepth = 0;
			for (; i < end; i = Skip(i))
			{
				if (Is(i, "CASE")) caseDepth++;
				if (Is(i, "END")) caseDepth--;
				if (caseDepth > 0) continue;
				foreach (string word in words)
				{
					if (Is(i, word) || IsText(i, word)) return i;
				}
			}
			return end;
		}

		/// <summary>The statement text of tokens [start, end)</summary>
		private string Render(int start, int end, List<object> values)
		{
			StringBuilder sql = new StringBuilder();
			for (int i = start; i < end; i++)
			{
				Token token = tokens[i];
				string text = token.Text;
				if (token.Kind == 'q')
				{
					values.Add(token.Param < parameters.Count ? (object)parameters[token.Param] : DBNull.Value);
					text = "$" + values.Count;
				}
				else if (token.Kind == 'v')
				{
					object value;
					if (!variables.TryGetValue(text, out value))
					{
						throw new InvalidOperationException("Must declare the scalar variable \"" + text + "\".");
					}
					text = Literal(value);
				}
				text += token.Suffix + token.Tail;
				if (text.Length == 0) continue;
				if (sql.Length > 0 && (token.Space.Length > 0 || (IsWordChar(sql[sql.Length - 1]) && IsWordChar(text[0]))))
				{
					sql.Append(' ');
				}
				sql.Append(text);
			}
			return sql.ToString();
		}

		private static bool IsWordChar(char c)
		{
			return char.IsLetterOrDigit(c) || c == '_' || c == '$' || c == '\'';
		}

		private static string Literal(object value)
		{
			if (value == null || value == DBNull.Value) return "NULL";
			if (value is string) return "'" + ((string)value).Replace("'", "''") + "'";
			if (value is DateTime) return "TIMESTAMP '" + ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss.ffffff", CultureInfo.InvariantCulture) + "'";
			if (value is bool) return (bool)value ? "TRUE" : "FALSE";
			return Convert.ToString(value, CultureInfo.InvariantCulture);
		}

		#endregion

		#region Batch

		/// <summary>Runs the statements of [start, end), split at ';'</summary>
		private void RunStatements(int start, int end)
		{
			int from = start;
			for (int i = start; ; i = Math.Min(Skip(i), end))
			{
				if (i == end || IsText(i, ";"))
				{
					if (i > from) RunStatement(from, i);
					from = i + 1;
				}
				if (i == end) break;
			}
		}

		private void RunStatement(int start, int end)
		{
			if (Is(start, "DECLARE"))
			{
				for (int i = start + 1; i < end; i++)
				{
					// Only the names are taken. Every @variable in the statement is set to NULL,
					// so DECLARE @x INT = 5 leaves @x NULL, and DECLARE @y INT = @x also resets
					// @x. SQL Server assigns the initial value instead.
					if (tokens[i].Kind == 'v') variables[tokens[i].Text] = DBNull.Value;
				}
			}
			else if (Is(start, "SET"))
			{
				// SET @v = expression; other SET options (NOCOUNT ...) have no meaning here
				if (start + 2 < end && tokens[start + 1].Kind == 'v' && IsText(start + 2, "="))
				{
					variables[tokens[start + 1].Text] = Scalar("SELECT ", start + 3, end, "");
				}
			}
			else if (Is(start, "IF"))
			{
				// The branch starts at the first statement keyword outside brackets, and the IF
				// branch runs up to ELSE, so each branch holds one statement. A BEGIN ... END
				// block, which SQL Server accepts, is not handled: BEGIN lands in the condition
				// text.
				int branch = FindWord(start + 1, end, "INSERT", "UPDATE", "DELETE", "SELECT", "SET", "DECLARE");
				int elseIndex = FindWord(branch, end, "ELSE");
				if (Convert.ToInt32(Scalar("SELECT CASE WHEN ", start + 1, branch, " THEN 1 ELSE 0 END")) == 1)
				{
					RunStatement(branch, elseIndex);
				}
				else if (elseIndex < end)
				{
					RunStatement(elseIndex + 1, end);
				}
			}
			else if (Is(start, "SELECT") && start + 2 < end && tokens[start + 1].Kind == 'v' && IsText(start + 2, "="))
			{
				// SELECT @v = expression, ... FROM ...: the last row's values are kept
				List<string> names = new List<string>();
				foreach (int[] item in SelectItems(start, end))
				{
					if (tokens[item[0]].Kind == 'v' && IsText(item[0] + 1, "="))
					{
						names.Add(tokens[item[0]].Text);
						tokens[item[0]].Text = "";
						tokens[item[0]].Kind = 'p';
						tokens[item[0] + 1].Text = "";
					}
				}
				OleDbDataReader.Result result = Query(start, end);
				foreach (object[] row in result.Rows)
				{
					for (int i = 0; i < names.Count; i++) variables[names[i]] = row[i];
				}
			}
			else if (Is(start, "SELECT"))
			{
				results.Add(Query(start, end));
			}
			else
			{
				List<object> values = new List<object>();
				Rewrite(start, end);
				currentSql = Render(start, end, values);
				using (NpgsqlCommand command = Command(currentSql, values))
				{
					recordsAffected = Math.Max(recordsAffected, 0) + command.ExecuteNonQuery();
				}
			}
		}

		/// <summary>Evaluates prefix + tokens [start, end) + suffix as a one-value query</summary>
		private object Scalar(string prefix, int start, int end, string suffix)
		{
			List<object> values = new List<object>();
			Rewrite(start, end);
			currentSql = prefix + Render(start, end, values) + suffix;
			using (NpgsqlCommand command = Command(currentSql, values))
			{
				object value = command.ExecuteScalar();
				return value == null ? DBNull.Value : ToClr(value);
			}
		}

		/// <summary>Runs the SELECT of tokens [start, end) and buffers its rows</summary>
		private OleDbDataReader.Result Query(int start, int end)
		{
			List<string> written = new List<string>();
			bool star = false;
			foreach (int[] item in SelectItems(start, end))
			{
				string name = ItemName(item[0], item[1]);
				star |= name == "*";
				written.Add(name);
			}
			List<object> values = new List<object>();
			Rewrite(start, end);
			currentSql = Render(start, end, values);
			OleDbDataReader.Result result = new OleDbDataReader.Result();
			using (NpgsqlCommand command = Command(currentSql, values))
			using (NpgsqlDataReader reader = command.ExecuteReader())
			{
				int count = reader.FieldCount;
				result.Names = new string[count];
				result.Types = new Type[count];
				result.TypeNames = new string[count];
				for (int i = 0; i < count; i++)
				{
					string name = reader.GetName(i);
					if (!star && written.Count == count)
					{
						// An expression item without an alias gets a null written name, so it
						// keeps PostgreSQL's generated name, such as ?column? or the function's
						// name. SQL Server gives such a column no name.
						name = written[i] ?? name;
					}
					else
					{
						string found = written.Find(w => w != null && string.Equals(w, name, StringComparison.OrdinalIgnoreCase));
						name = found ?? name.ToUpperInvariant();
					}
					result.Names[i] = name;
					Type type = reader.GetFieldType(i);
					result.Types[i] = type == typeof(long) || type == typeof(short) ? typeof(int) : type;
					result.TypeNames[i] = reader.GetDataTypeName(i);
				}
				while (reader.Read())
				{
					object[] row = new object[count];
					reader.GetValues(row);
					for (int i = 0; i < count; i++) row[i] = ToClr(row[i]);
					result.Rows.Add(row);
				}
			}
			return result;
		}

		/// <summary>T-SQL's INT where PostgreSQL gives bigint (COUNT, SUM) or smallint</summary>
		private static object ToClr(object value)
		{
			// Every bigint and smallint value becomes Int32, including real bigint and smallint
			// columns, which SQL Server returns as Int64 and Int16. A value outside the Int32
			// range throws an OverflowException from Convert.ToInt32.
			if (value is long || value is short) return Convert.ToInt32(value);
			return value;
		}

		private NpgsqlCommand Command(string sql, List<object> values)
		{
			NpgsqlCommand command = new NpgsqlCommand(sql, connection);
			foreach (object value in values)
			{
				OleDbParameter parameter = value as OleDbParameter;
				NpgsqlParameter npgsqlParameter = new NpgsqlParameter();
				object data = parameter == null ? value : parameter.Value;
				if (data == null || data == DBNull.Value)
				{
					npgsqlParameter.Value = DBNull.Value;
					OleDbType type = parameter == null ? OleDbType.WChar : parameter.OleDbType;
					npgsqlParameter.NpgsqlDbType = type == OleDbType.Integer ? NpgsqlDbType.Integer : type == OleDbType.DBTimeStamp ? NpgsqlDbType.Timestamp : NpgsqlDbType.Text;
				}
				else if (data is DateTime)
				{
					npgsqlParameter.Value = DateTime.SpecifyKind((DateTime)data, DateTimeKind.Unspecified);
					npgsqlParameter.NpgsqlDbType = NpgsqlDbType.Timestamp;
				}
				else
				{
					npgsqlParameter.Value = data;
				}
				command.Parameters.Add(npgsqlParameter);
			}
			return command;
		}

		#endregion

		#region Select lists

		/// <summary>The items [first, last] of the select list of the first SELECT of [start, end)</summary>
		private List<int[]> SelectItems(int start, int end)
		{
			List<int[]> items = new List<int[]>();
			int i = FindWord(start, end, "SELECT") + 1;
			if (Is(i, "DISTINCT") || Is(i, "ALL")) i++;
			if (Is(i, "TOP")) i = Skip(i + 1);
			int stop = FindWord(i, end, "FROM", "INTO", "WHERE", "UNION", "ORDER", "GROUP");
			int from = i;
			for (; ; i = Math.Min(Skip(i), stop))
			{
				if (i == stop || IsText(i, ","))
				{
					if (i > from) items.Add(new int[] { from, i - 1 });
					from = i + 1;
				}
				if (i == stop) break;
			}
			return items;
		}

		/// <summary>The column name an item of a select list gives, as written; "*" for a star, null if PostgreSQL's is kept</summary>
		private string ItemName(int first, int last)
		{
			Token end = tokens[last];
			if (end.Text == "*") return "*";
			if (tokens[first].Kind == 'v') return null;
			bool column = true;
			for (int i = first; i <= last; i++)
			{
				bool dot = (i - first) % 2 == 1;
				if (dot ? !IsText(i, ".") : tokens[i].Kind != 'w') column = false;
			}
			if (column || (last > first && Is(last - 1, "AS") && (end.Kind == 'w' || end.Kind == 's')))
			{
				return Unquote(end.Text);
			}
			if (last > first && end.Kind == 'w' && !Keywords.Contains(end.Text) && !IsText(last - 1, ".")
				&& (tokens[last - 1].Kind == 'w' || tokens[last - 1].Kind == 's' || tokens[last - 1].Kind == 'n' || IsText(last - 1, ")")))
			{
				return Unquote(end.Text);
			}
			return null;
		}

		private static string Unquote(string name)
		{
			return name.Length > 1 && (name[0] == '"' || name[0] == '\'') ? name.Substring(1, name.Length - 2) : name;
		}

		#endregion

		#region Rewrite

		/// <summary>Rewrites the T-SQL of tokens [start, end) into PostgreSQL, in place</summary>
		private void Rewrite(int start, int end)
		{
			Concatenation(start, end);
			for (int i = start; i < end; i++)
			{
				Token token = tokens[i];
				string word = token.Kind == 'w' ? token.Text.ToUpperInvariant() : "";
				if (token.Kind == 'e')
				{
					// ODBC escapes {ts'...'}, {d'...'}, {t'...'}
					string body = token.Text.Trim();
					int quote = body.IndexOf('\'');
					string kind = body.Substring(0, quote).Trim().ToLowerInvariant();
					token.Text = (kind == "d" ? "DATE " : kind == "t" ? "TIME " : "TIMESTAMP ") + body.Substring(quote);
					token.Kind = 's';
				}
				else if (word == "@@IDENTITY")
				{
					// lastval() gives the last value that any sequence produced in this session,
					// and it raises an error before any has been produced. @@IDENTITY gives the
					// last identity value inserted, or NULL when there is none.
					token.Text = "lastval()";
				}
				else if (word == "ISNULL" && IsText(i + 1, "("))
				{
					token.Text = "COALESCE";
				}
				else if (word == "GETDATE" && IsText(i + 1, "(") && IsText(i + 2, ")"))
				{
					token.Text = "LOCALTIMESTAMP";
					tokens[i + 1].Text = "";
					tokens[i + 2].Text = "";
				}
				else if (word == "LEN" && IsText(i + 1, "("))
				{
					// LEN ignores trailing blanks
					token.Text = "LENGTH";
					tokens[i + 1].Text = "(RTRIM(";
					tokens[tokens[i + 1].Match].Text = "))";
				}
				else if (word == "LIKE")
				{
					// SQL Server's default collation compares case-insensitively and has no escape character
					token.Text = "ILIKE";
					// Bracket wildcards such as [a-z] stay literal characters under ILIKE, while
					// SQL Server's LIKE treats them as character classes. When the pattern is a
					// parameter or is built with '+', no ESCAPE '' is added, so PostgreSQL's
					// backslash escape still applies.
					if (i + 1 < end && tokens[i + 1].Kind == 's' && !IsText(i + 2, "+")) tokens[i + 1].Suffix = " ESCAPE ''";
				}
				else if (word == "CAST" && IsText(i + 1, "("))
				{
					Cast(i);
				}
				else if (word == "TOP" && (Is(i - 1, "SELECT") || Is(i - 1, "DISTINCT")))
				{
					Top(i, end);
				}
				else if (word == "ORDER" && Is(i + 1, "BY"))
				{
					OrderBy(i + 2, end);
				}
			}
			Union(start, end);
		}

		/// <summary>a + b is || where one operand of the chain is a string</summary>
		private void Concatenation(int start, int end)
		{
			for (int i = start; i < end; i++)
			{
				if (!IsText(i, "+") || i == start) continue;
				List<int> operators = new List<int>();
				bool text = IsString(OperandStart(i - 1, start), i - 1);
				int plus = i;
				while (true)
				{
					operators.Add(plus);
					int operandEnd = OperandEnd(plus + 1, end);
					text |= IsString(plus + 1, operandEnd);
					if (!IsText(operandEnd + 1, "+") || operandEnd + 1 >= end) break;
					plus = operandEnd + 1;
				}
				if (text)
				{
					foreach (int index in operators) tokens[index].Text = "||";
				}
				i = plus;
			}
		}

		private bool IsString(int first, int last)
		{
			if (tokens[first].Kind == 'w' && StringFunctions.Contains(tokens[first].Text)) return true;
			for (int i = first; i <= last; i++)
			{
				if (tokens[i].Kind == 's') return true;
			}
			return false;
		}

		/// <summary>The first token of the operand that ends at last</summary>
		private int OperandStart(int last, int start)
		{
			if (IsText(last, ")") && tokens[last].Match >= start)
			{
				int open = tokens[last].Match;
				bool function = open > start && tokens[open - 1].Kind == 'w' && !Keywords.Contains(tokens[open - 1].Text);
				return function ? open - 1 : open;
			}
			if (Is(last, "END"))
			{
				int depth = 0;
				for (int i = last; i >= start; i--)
				{
					if (Is(i, "END")) depth++;
					if (Is(i, "CASE") && --depth == 0) return i;
				}
			}
			int first = last;
			while (first - 2 >= start && IsText(first - 1, ".")) first -= 2;
			return first;
		}

		/// <summary>The last token of the operand that starts at first</summary>
		private int OperandEnd(int first, int end)
		{
			if (IsText(first, "(")) return tokens[first].Match;
			if (Is(first, "CASE"))
			{
				int depth = 0;
				for (int i = first; i < end; i++)
				{
					if (Is(i, "CASE")) depth++;
					if (Is(i, "END") && --depth == 0) return i;
				}
			}
			if (tokens[first].Kind == 'w' && IsText(first + 1, "(")) return tokens[first + 1].Match;
			int last = first;
			while (last + 2 < end && IsText(last + 1, ".")) last += 2;
			return last;
		}

		/// <summary>CAST(x AS type) with PostgreSQL type names; CAST(FLOOR(CAST(d AS FLOAT)) AS DATETIME) is the day of d</summary>
		private void Cast(int i)
		{
			int open = i + 1;
			int close = tokens[open].Match;
			if (Is(open + 1, "FLOOR") && IsText(open + 2, "(") && Is(open + 3, "CAST") && IsText(open + 4, "("))
			{
				int floorClose = tokens[open + 2].Match;
				int castClose = tokens[open + 4].Match;
				if (castClose + 1 == floorClose && Is(castClose - 1, "FLOAT") && Is(castClose - 2, "AS")
					&& Is(floorClose + 1, "AS") && Is(floorClose + 2, "DATETIME") && floorClose + 3 == close)
				{
					tokens[i].Text = "DATE_TRUNC";
					tokens[open].Text = "('day',";
					for (int j = open + 1; j <= open + 4; j++) tokens[j].Text = "";
					for (int j = castClose - 2; j < close; j++) tokens[j].Text = "";
					return;
				}
			}
			int asIndex = -1;
			for (int j = open + 1; j < close; j = Skip(j))
			{
				if (Is(j, "AS")) asIndex = j;
			}
			if (asIndex < 0) return;
			StringBuilder type = new StringBuilder();
			for (int j = asIndex + 1; j < close; j++)
			{
				type.Append(tokens[j].Text.ToUpperInvariant());
				tokens[j].Text = "";
			}
			string name = type.ToString();
			string baseName = name.Split('(')[0];
			string mapped = name;
			// REAL becomes DOUBLE PRECISION although it is single precision in SQL Server. BIT
			// becomes SMALLINT, so the value reads as an Int32 rather than a Boolean. NVARCHAR
			// without a length ends up unbounded and NCHAR one character long, where SQL Server's
			// CAST defaults both to 30.
			if (baseName == "FLOAT" || baseName == "REAL") mapped = "DOUBLE PRECISION";
			else if (baseName == "DATETIME" || baseName == "SMALLDATETIME") mapped = "TIMESTAMP";
			else if (baseName == "BIT" || baseName == "TINYINT") mapped = "SMALLINT";
			else if (name.EndsWith("(MAX)") || baseName == "NTEXT") mapped = "TEXT";
			else if (baseName == "NVARCHAR") mapped = "VARCHAR" + name.Substring(8);
			else if (baseName == "NCHAR") mapped = "CHAR" + name.Substring(5);
			tokens[asIndex + 1].Text = mapped;
		}

		/// <summary>SELECT TOP n ... becomes SELECT ... LIMIT n at the end of that query</summary>
		private void Top(int i, int end)
		{
			int count = i + 1;
			string limit = IsText(count, "(") ? Render(count, tokens[count].Match + 1, new List<object>()) : tokens[count].Text;
			int after = Skip(count);
			for (int j = i; j < after; j++) tokens[j].Text = "";
			int scopeEnd = after;
			while (scopeEnd < end && !IsText(scopeEnd, ")")) scopeEnd = Skip(scopeEnd);
			tokens[scopeEnd - 1].Tail += " LIMIT " + limit;
		}

		/// <summary>SQL Server sorts NULL as the lowest value: NULLS FIRST when ascending, NULLS LAST when descending</summary>
		private void OrderBy(int i, int end)
		{
			int last = -1;
			for (; i < end && !IsText(i, ")") && !Is(i, "UNION"); i = Skip(i))
			{
				if (IsText(i, ","))
				{
					Nulls(last);
					last = -1;
				}
				else
				{
					last = IsText(i, "(") ? tokens[i].Match : i;
				}
			}
			Nulls(last);
		}

		private void Nulls(int last)
		{
			if (last >= 0) tokens[last].Suffix = Is(last, "DESC") ? " NULLS LAST" : " NULLS FIRST";
		}

		/// <summary>ORDER BY after a UNION names result columns (T.COL becomes COL); without it, rows come sorted as SQL Server's UNION gives them</summary>
		private void Union(int start, int end)
		{
			int union = FindWord(start, end, "UNION");
			if (union == end) return;
			int order = union;
			while (union < end)
			{
				order = FindWord(union, end, "ORDER");
				union = FindWord(union + 1, end, "UNION");
			}
			if (order < end)
			{
				for (int i = order; i < end; i = Skip(i))
				{
					if (IsText(i + 1, ".") && tokens[i].Kind == 'w')
					{
						tokens[i].Text = "";
						tokens[i + 1].Text = "";
					}
				}
				return;
			}
			int columns = SelectItems(start, end).Count;
			StringBuilder orderBy = new StringBuilder(" ORDER BY 1");
			for (int i = 2; i <= columns; i++) orderBy.Append(", " + i);
			tokens[end - 1].Tail += orderBy.ToString();
		}

		#endregion
	}
}
