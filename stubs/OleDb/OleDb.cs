// STAND-IN for the Jet database engine behind System.Data.OleDb, which does not exist here.
// These classes are compiled into DALVILIN.exe, so they win over System.Data's OleDb types, and
// hand on to SQLite through Mono.Data.Sqlite. They give what Jet gives the program: the file named
// by "Data Source=" (created from the schema script DALVILIN.sql beside it when missing), Jet SQL
// ("select top N", #date# literals, SELECT @@IDENTITY), Int32 integers, and positional "?"
// parameters.
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection : IDisposable
    {
        internal readonly SqliteConnection Inner;
        private readonly string file;

        public OleDbConnection(string connectionString)
        {
            Match m = Regex.Match(connectionString, "Data Source='?([^';]*)'?", RegexOptions.IgnoreCase);
            file = m.Groups[1].Value.Replace('\\', '/');
            Inner = new SqliteConnection("Data Source=" + file);
        }

        public void Open()
        {
            bool create = !File.Exists(file);
            Inner.Open();
            if (create)
            {
                string script = Path.Combine(Path.GetDirectoryName(file), "DALVILIN.sql");
                using (SqliteCommand cmd = new SqliteCommand(File.ReadAllText(script), Inner))
                    cmd.ExecuteNonQuery();
            }
        }

        public void Close() { Inner.Close(); }
        public void Dispose() { Inner.Dispose(); }
    }

    public class OleDbCommand : IDisposable
    {
        internal readonly SqliteCommand Inner;

        public OleDbCommand(string sql, OleDbConnection connection)
        {
            Inner = new SqliteCommand(Translate(sql), connection.Inner);
        }

        internal OleDbCommand(SqliteCommand inner) { Inner = inner; }

        public OleDbParameterCollection Parameters { get { return new OleDbParameterCollection(Inner); } }

        public int ExecuteNonQuery() { return Inner.ExecuteNonQuery(); }

        public object ExecuteScalar() { return Jet(Inner.ExecuteScalar()); }

        public void Dispose() { Inner.Dispose(); }

        /// <summary>Jet has no 64-bit integers.</summary>
        internal static object Jet(object value)
        {
            return value is long ? (object)Convert.ToInt32(value) : value;
        }

        /// <summary>Turns the Jet SQL the program writes into SQLite's.</summary>
        internal static string Translate(string sql)
        {
            if (Regex.IsMatch(sql, @"^\s*SELECT\s+@@IDENTITY\s*$", RegexOptions.IgnoreCase))
                return "SELECT last_insert_rowid()";
            sql = Regex.Replace(sql, "#([^#']+)#", delegate (Match m)
            {
                DateTime date;
                if (!DateTime.TryParse(m.Groups[1].Value, CultureInfo.CurrentCulture, DateTimeStyles.None, out date))
                    return m.Value;
                return "'" + date.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
            });
            Match top = Regex.Match(sql, @"^(\s*select\s+)top\s+(\d+)\s+", RegexOptions.IgnoreCase);
            if (top.Success)
                sql = top.Groups[1].Value + sql.Substring(top.Length) + " LIMIT " + top.Groups[2].Value;
            return sql;
        }
    }

    /// <summary>Positional parameters, as Jet takes them: the name is not used.</summary>
    public class OleDbParameterCollection
    {
        private readonly SqliteCommand command;
        internal OleDbParameterCollection(SqliteCommand command) { this.command = command; }

        public void AddWithValue(string name, object value)
        {
            command.Parameters.Add(new SqliteParameter { Value = value ?? DBNull.Value });
        }
    }

    public class OleDbDataAdapter : IDisposable
    {
        internal readonly SqliteDataAdapter Inner = new SqliteDataAdapter();
        private OleDbCommand select;

        public OleDbDataAdapter() { }

        public OleDbDataAdapter(string sql, OleDbConnection connection)
        {
            SelectCommand = new OleDbCommand(sql, connection);
        }

        public OleDbCommand SelectCommand
        {
            get { return select; }
            set { select = value; Inner.SelectCommand = value.Inner; }
        }

        public OleDbCommand InsertCommand
        {
            get { return new OleDbCommand(Inner.InsertCommand); }
            set { Inner.InsertCommand = value.Inner; }
        }

        public OleDbCommand UpdateCommand
        {
            get { return new OleDbCommand(Inner.UpdateCommand); }
            set { Inner.UpdateCommand = value.Inner; }
        }

        public int Fill(DataSet ds) { return Fill(ds, "Table"); }

        /// <summary>
        /// Reads the schema first, so that integer columns can be made Int32 before the rows come.
        /// </summary>
        public int Fill(DataSet ds, string tableName)
        {
            if (!ds.Tables.Contains(tableName))
            {
                DataTable[] tables = Inner.FillSchema(ds, SchemaType.Source, tableName);
                foreach (DataColumn column in tables[0].Columns)
                    if (column.DataType == typeof(long)) column.DataType = typeof(int);
            }
            return Inner.Fill(ds, tableName);
        }

        public int Update(DataSet ds) { return Inner.Update(ds, "Table"); }

        public void Dispose() { Inner.Dispose(); }
    }

    public class OleDbCommandBuilder : IDisposable
    {
        private readonly SqliteCommandBuilder inner;

        public OleDbCommandBuilder(OleDbDataAdapter adapter)
        {
            inner = new SqliteCommandBuilder(adapter.Inner);
            inner.ConflictOption = ConflictOption.OverwriteChanges;
        }

        public OleDbCommand GetInsertCommand() { return new OleDbCommand(inner.GetInsertCommand()); }
        public OleDbCommand GetUpdateCommand() { return new OleDbCommand(inner.GetUpdateCommand()); }
        public void Dispose() { inner.Dispose(); }
    }
}
