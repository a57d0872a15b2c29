// Stand-in for the Access engine off Windows: ADOX.Catalog and the System.Data.OleDb members that
// sqlAccess and WaveForm call, handing the work on to SQLite through Mono.Data.Sqlite. Compiled
// into the program only when the build is not on Windows; internal, so other assemblies keep
// System.Data's own types.
using System;
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace ADOX {
    internal class Catalog {
        public void Create(string connectionString) {
            SqliteConnection.CreateFile(System.Data.OleDb.OleDbConnection.DataSource(connectionString));
        }
    }
}

namespace System.Data.OleDb {
    /// <summary>
    /// Only four members, and their numbers differ from the real OleDbType, where Char, Date,
    /// Integer and Single are 129, 7, 3 and 4.
    /// </summary>
    internal enum OleDbType { Char, Date, Integer, Single }

    internal static class OleDbSchemaGuid {
        /// <summary>
        /// A new random Guid on each run, where the real OleDbSchemaGuid.Tables is one fixed Guid.
        /// </summary>
        public static readonly Guid Tables = Guid.NewGuid();
    }

    internal class OleDbException : DbException {
        public OleDbException(SqliteException inner) : base(inner.Message, inner) { }
    }

    internal class OleDbConnection : IDisposable {
        internal readonly SqliteConnection sqlite = new SqliteConnection();

        public OleDbConnection() { }
        public OleDbConnection(string connectionString) {
            ConnectionString = connectionString;
        }

        /// <summary>
        /// The file named by Data Source, with backslashes read as separators as Windows does.
        /// </summary>
        internal static string DataSource(string connectionString) {
            foreach (string part in connectionString.Split(';')) {
                string[] pair = part.Split(new[] { '=' }, 2);
                if (pair.Length == 2 && pair[0].Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase)) {
                    return pair[1].Trim().Replace('\\', '/');
                }
            }
            return "";
        }

        public string ConnectionString {
            get { return sqlite.ConnectionString; }
            set { sqlite.ConnectionString = "Data Source=" + DataSource(value); }
        }

        public void Open() {
            try {
                sqlite.Open();
            }
            catch (SqliteException ex) {
                throw new OleDbException(ex);
            }
        }

        /// <summary>
        /// Lists the user tables in a TABLE_NAME column, whatever the restrictions.
        /// </summary>
        public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions) {
            // The schema Guid is ignored as well, so any schema gives this table list, whereas OLE
            // DB returns the rowset that the Guid names.
            var cmd = new OleDbCommand("select name as TABLE_NAME from sqlite_master where type = 'table' and name not like 'sqlite_%'", this);
            var table = new DataTable();
            using (IDataReader reader = cmd.ExecuteReader()) {
                table.Load(reader);
            }
            return table;
        }

        public void Dispose() {
            sqlite.Dispose();
        }
    }

    internal class OleDbCommand {
        private readonly SqliteCommand sqlite;

        public OleDbCommand(string sql, OleDbConnection connection) {
            sqlite = new SqliteCommand(sql, connection.sqlite);
        }

        public OleDbParameterCollection Parameters {
            get { return new OleDbParameterCollection(sqlite.Parameters); }
        }

        public int ExecuteNonQuery() {
            try {
                return sqlite.ExecuteNonQuery();
            }
            catch (SqliteException ex) {
                throw new OleDbException(ex);
            }
        }

        public IDataReader ExecuteReader() {
            try {
                return sqlite.ExecuteReader();
            }
            catch (SqliteException ex) {
                throw new OleDbException(ex);
            }
        }
    }

    internal class OleDbParameterCollection {
        private readonly SqliteParameterCollection parameters;

        public OleDbParameterCollection(SqliteParameterCollection parameters) {
            this.parameters = parameters;
        }

        public SqliteParameter Add(string name, OleDbType type) {
            return parameters.Add(name, type == OleDbType.Char ? DbType.String
                : type == OleDbType.Date ? DbType.DateTime
                : type == OleDbType.Integer ? DbType.Int32 : DbType.Single);
        }
    }
}
