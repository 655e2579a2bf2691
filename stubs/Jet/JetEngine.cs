// Stand-in for JRO.JetEngine (Microsoft Jet and Replication Objects, a COM library), CompactDatabase
// only: the Access file is a SQLite database here (see System.Data.OleDb.OleDbConnection), and
// SQLite's VACUUM INTO writes the compacted copy.
using System;
using System.Data.OleDb;
using Mono.Data.Sqlite;

namespace JRO
{
    public class JetEngine
    {
        /// <summary>
        /// Compacts the database of the source connection string into the file of the destination one,
        /// which must not exist yet.
        /// </summary>
        public void CompactDatabase(String SourceConnection, String Destconnection)
        {
            OleDbConnection source = new OleDbConnection(SourceConnection);
            source.Open();
            try
            {
                using (SqliteCommand command = source.Sqlite.CreateCommand())
                {
                    command.CommandText = "VACUUM INTO ?";
                    command.Parameters.Add(new SqliteParameter { Value = new OleDbConnection(Destconnection).DataSource });
                    command.ExecuteNonQuery();
                }
            }
            finally
            {
                source.Close();
            }
        }
    }
}
