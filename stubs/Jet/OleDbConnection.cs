// Stand-in for System.Data.OleDb.OleDbConnection to an Access (Jet) file: Jet cannot run here and
// Mono's OleDb throws NotImplementedException, so the file is a SQLite database opened through
// Mono.Data.Sqlite. Only the members the data layer (005) uses.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection
    {
        /// <summary>The SQLite connection that does the work.</summary>
        internal readonly SqliteConnection Sqlite;

        public OleDbConnection(String connectionString)
        {
            // Of the Access connection string only Data Source counts: the file. As with Jet, a
            // missing file is an error, not a new empty database.
            DbConnectionStringBuilder access = new DbConnectionStringBuilder();
            access.ConnectionString = connectionString;
            DataSource = (String)access["Data Source"];

            SqliteConnectionStringBuilder sqlite = new SqliteConnectionStringBuilder();
            sqlite.DataSource = DataSource;
            sqlite.FailIfMissing = true;
            Sqlite = new SqliteConnection(sqlite.ConnectionString);
        }

        public String DataSource { get; }

        public ConnectionState State
        {
            get { return Sqlite.State; }
        }

        public void Open()
        {
            Sqlite.Open();
        }

        public void Close()
        {
            Sqlite.Close();
        }
    }
}
