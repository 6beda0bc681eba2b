// Stand-in for the Jet/ACE OLE DB provider (System.Data.OleDb), which does not exist on Mono/Linux.
// OleDbConnection over Mono.Data.Sqlite: the .mdb named by "Data Source" is a SQLite file; the
// "Jet OLEDB:Database Password" is accepted and not checked. A missing file fails as Jet does.
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection : DbConnection
    {
        private string connectionString;
        private SqliteConnection inner;

        static OleDbConnection()
        {
            JetSql.RegisterFunctions();
        }

        public OleDbConnection()
        {
        }

        public OleDbConnection(string connectionString)
        {
            this.connectionString = connectionString;
        }

        internal SqliteConnection Inner
        {
            get { return inner; }
        }

        public override string ConnectionString
        {
            get { return connectionString; }
            set { connectionString = value; }
        }

        public override string Database
        {
            get { return ""; }
        }

        // The file named by "Data Source", with Windows separators turned into this system's.
        public override string DataSource
        {
            get
            {
                foreach (string part in (connectionString ?? "").Split(';'))
                {
                    int eq = part.IndexOf('=');
                    if (eq > 0 && part.Substring(0, eq).Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                    {
                        string path = part.Substring(eq + 1).Trim();
                        // |DataDirectory| is the AppDomain's DataDirectory, else the program's folder, as in ADO.NET.
                        string dataDirectory = AppDomain.CurrentDomain.GetData("DataDirectory") as string ?? AppDomain.CurrentDomain.BaseDirectory;
                        path = path.Replace("|DataDirectory|", dataDirectory.TrimEnd('/', '\\') + "\\");
                        return Path.DirectorySeparatorChar == '/' ? path.Replace('\\', '/') : path;
                    }
                }
                return "";
            }
        }

        public override string ServerVersion
        {
            get { return "04.00.0000"; }
        }

        public override ConnectionState State
        {
            get { return inner == null ? ConnectionState.Closed : inner.State; }
        }

        public override void Open()
        {
            if (State == ConnectionState.Open)
            {
                throw new InvalidOperationException("The connection was not closed. The connection's current state is open.");
            }
            string path = DataSource;
            if (!File.Exists(path))
            {
                throw new OleDbException("Could not find file '" + path + "'.", null);
            }
            inner = new SqliteConnection("Data Source=" + path + ";FailIfMissing=True");
            try
            {
                inner.Open();
            }
            catch (SqliteException e)
            {
                throw new OleDbException(e.Message, e);
            }
        }

        public override void Close()
        {
            if (inner != null)
            {
                inner.Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Close();
            }
            base.Dispose(disposing);
        }

        public override void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException();
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return inner.BeginTransaction(isolationLevel);
        }

        protected override DbCommand CreateDbCommand()
        {
            return new OleDbCommand(null, this);
        }

        public override DataTable GetSchema(string collectionName)
        {
            return GetSchema(collectionName, null);
        }

        // Only the "Tables" collection, in Jet's shape: TABLE_CATALOG, TABLE_SCHEMA, TABLE_NAME, TABLE_TYPE;
        // restrictions [2] table name and [3] table type ("TABLE", "VIEW", "SYSTEM TABLE").
        public override DataTable GetSchema(string collectionName, string[] restrictionValues)
        {
            if (!string.Equals(collectionName, "Tables", StringComparison.OrdinalIgnoreCase))
            {
                throw new ArgumentException("The requested collection (" + collectionName + ") is not defined.");
            }
            DataTable table = new DataTable("Tables");
            table.Columns.Add("TABLE_CATALOG", typeof(string));
            table.Columns.Add("TABLE_SCHEMA", typeof(string));
            table.Columns.Add("TABLE_NAME", typeof(string));
            table.Columns.Add("TABLE_TYPE", typeof(string));
            string name = restrictionValues != null && restrictionValues.Length > 2 ? restrictionValues[2] : null;
            string type = restrictionValues != null && restrictionValues.Length > 3 ? restrictionValues[3] : null;
            using (SqliteCommand cmd = new SqliteCommand("SELECT name, type FROM sqlite_master WHERE type IN ('table', 'view') ORDER BY name", inner))
            using (SqliteDataReader reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    string tableName = reader.GetString(0);
                    string tableType = reader.GetString(1) == "view" ? "VIEW" : tableName.StartsWith("sqlite_") ? "SYSTEM TABLE" : "TABLE";
                    if ((name == null || name.Equals(tableName, StringComparison.OrdinalIgnoreCase)) && (type == null || type.Equals(tableType, StringComparison.OrdinalIgnoreCase)))
                    {
                        table.Rows.Add(null, null, tableName, tableType);
                    }
                }
            }
            return table;
        }
    }
}
