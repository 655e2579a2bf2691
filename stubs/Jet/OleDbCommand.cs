// Stand-in for System.Data.OleDb.OleDbCommand, OleDbParameterCollection, OleDbParameter and
// OleDbType on an Access (Jet) file, run by SQLite through Mono.Data.Sqlite (see OleDbConnection).
// Only the members the data layer (005) uses.
using System.Collections.Generic;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbCommand : IDisposable
    {
        private readonly String commandText;
        private readonly OleDbConnection connection;

        public OleDbCommand(String cmdText, OleDbConnection connection)
        {
            this.commandText = cmdText;
            this.connection = connection;
            Parameters = new OleDbParameterCollection();
        }

        public OleDbParameterCollection Parameters { get; }

        public Int32 ExecuteNonQuery()
        {
            using (SqliteCommand command = connection.Sqlite.CreateCommand())
            {
                command.CommandText = JetSql.ToSqlite(commandText);
                // Unnamed SQLite parameters are bound by position, as OleDb binds its own.
                foreach (OleDbParameter parameter in Parameters)
                    command.Parameters.Add(new SqliteParameter { Value = JetSql.ToSqlite(parameter.Value) });

                return command.ExecuteNonQuery();
            }
        }

        public void Dispose()
        {
        }
    }

    public sealed class OleDbParameterCollection : List<OleDbParameter>
    {
        public OleDbParameter Add(String parameterName, OleDbType oleDbType)
        {
            OleDbParameter parameter = new OleDbParameter { ParameterName = parameterName };
            Add(parameter);
            return parameter;
        }

        public OleDbParameter this[String parameterName]
        {
            get { return Find(parameter => parameter.ParameterName == parameterName); }
        }
    }

    public sealed class OleDbParameter
    {
        public String ParameterName { get; set; }

        public Object Value { get; set; }
    }

    public enum OleDbType
    {
        Date = 7
    }
}
