// Stand-in for the Jet OLE DB provider (System.Data.OleDb), which Mono does not implement.
// The same class names, with only the members the site calls, hand on to SQLite through
// Mono.Data.Sqlite at the connection string's Data Source. The Access SQL the code sends is
// turned into SQLite's: "SELECT TOP n" becomes a LIMIT, #date# literals become text, and a
// date written in the server's culture (DateTime.Now as text) is stored as yyyy-MM-dd HH:mm:ss
// so that it sorts and compares as a date and reads back as a DateTime. COUNT comes back as
// Int32, as Jet gives it.
using System.Globalization;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	public class OleDbConnection : IDisposable
	{
		internal readonly SqliteConnection Inner;

		public OleDbConnection(string connectionString)
		{
			Match m = Regex.Match(connectionString, "Data Source=([^;]*)", RegexOptions.IgnoreCase);
			Inner = new SqliteConnection("Data Source=" + m.Groups[1].Value + ";Version=3;Journal Mode=Wal");
		}

		public void Open() { Inner.Open(); }
		public void Close() { Inner.Close(); }
		public void Dispose() { Inner.Dispose(); }

		internal static string ToSqlite(string sql)
		{
			sql = Regex.Replace(sql, "'(?:[^']|'')*'|#[^#']*#", delegate (Match m)
			{
				string text = m.Value.Substring(1, m.Value.Length - 2);
				DateTime date;
				if (DateTime.TryParseExact(text, CultureInfo.CurrentCulture.DateTimeFormat.GetAllDateTimePatterns('G'),
					CultureInfo.CurrentCulture, DateTimeStyles.None, out date))
					return "'" + date.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
				return m.Value;
			});
			Match top = Regex.Match(sql, @"^\s*select\s+top\s+(\d+)\s+", RegexOptions.IgnoreCase);
			if (top.Success)
				sql = "SELECT " + sql.Substring(top.Length) + " LIMIT " + top.Groups[1].Value;
			return sql;
		}
	}

	public class OleDbCommand : IDisposable
	{
		private readonly SqliteCommand inner;
		public OleDbConnection Connection;
		public readonly OleDbParameterCollection Parameters;

		public OleDbCommand(string sql, OleDbConnection connection)
		{
			Connection = connection;
			inner = new SqliteCommand(OleDbConnection.ToSqlite(sql), connection.Inner);
			Parameters = new OleDbParameterCollection(inner);
		}

		public int ExecuteNonQuery() { return inner.ExecuteNonQuery(); }

		public object ExecuteScalar()
		{
			object value = inner.ExecuteScalar();
			return value is long ? (object)Convert.ToInt32(value) : value;
		}

		public OleDbDataReader ExecuteReader() { return new OleDbDataReader(inner.ExecuteReader()); }
		public OleDbDataReader ExecuteReader(CommandBehavior behavior) { return new OleDbDataReader(inner.ExecuteReader(behavior)); }
		public void Dispose() { inner.Dispose(); }
	}

	public class OleDbParameterCollection
	{
		private readonly SqliteCommand command;

		internal OleDbParameterCollection(SqliteCommand command) { this.command = command; }

		// Jet binds parameters by position ("?"), so the name is not used.
		public void AddWithValue(string parameterName, object value)
		{
			SqliteParameter parameter = new SqliteParameter();
			parameter.Value = value;
			command.Parameters.Add(parameter);
		}
	}

	public class OleDbDataReader
	{
		private readonly IDataReader inner;

		internal OleDbDataReader(IDataReader reader) { inner = reader; }

		public bool Read() { return inner.Read(); }
		public object this[string name] { get { return inner[name]; } }
		public void Close() { inner.Close(); }
	}

	public class OleDbDataAdapter : IDisposable
	{
		private readonly SqliteDataAdapter inner;

		public OleDbDataAdapter(string sql, OleDbConnection connection)
		{
			inner = new SqliteDataAdapter(OleDbConnection.ToSqlite(sql), connection.Inner);
		}

		public int Fill(DataSet dataSet, string srcTable) { return inner.Fill(dataSet, srcTable); }
		public int Fill(DataSet dataSet, int startRecord, int maxRecords, string srcTable) { return inner.Fill(dataSet, startRecord, maxRecords, srcTable); }
		public void Dispose() { inner.Dispose(); }
	}
}
