// Stand-in for System.Data.OleDb.OleDbDataAdapter on an Access (Jet) file, filled by SQLite through
// Mono.Data.Sqlite (see OleDbConnection). Only the members the data layer (005) uses.
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbDataAdapter
    {
        private readonly SqliteDataAdapter adapter;

        public OleDbDataAdapter(String selectCommandText, OleDbConnection selectConnection)
        {
            adapter = new SqliteDataAdapter(JetSql.ToSqlite(selectCommandText), selectConnection.Sqlite);
        }

        /// <summary>
        /// Fills the named table of the data set; a closed connection is opened for it and closed again.
        /// </summary>
        public Int32 Fill(DataSet dataSet, String srcTable)
        {
            return adapter.Fill(dataSet, srcTable);
        }
    }
}
