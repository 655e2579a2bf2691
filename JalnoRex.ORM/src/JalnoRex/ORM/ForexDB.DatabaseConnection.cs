using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using JalnoRex.Log;

namespace JalnoRex.ORM
{
    /// <summary>
    /// Представляет встроенную базу данных (Microsoft Access).
    /// </summary>
    public partial class ForexDB
    {
        /// <summary>
        /// Представляет подключение к файлу базы данных.
        /// </summary>
        private static partial class DatabaseConnection
        {
            /// <summary>Имя файла базы данных, поставляемого рядом с программой.</summary>
            private const String DefaultDatabaseFileName = "ForexDB.mdb";

            /// <summary>
            /// Возвращает или задает полный путь (включая имя файла) файла данных.
            /// </summary>
            public static String DataBasePath
            {
                get
                {
                    // An empty path means the database shipped beside the program.
                    if (String.IsNullOrEmpty(databasePath))
                        return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, DefaultDatabaseFileName);

                    return databasePath;
                }
                set
                {
                    // A new file takes a new connection; an open connection is reopened on it.
                    Boolean reopen = IsConnected;
                    Close();
                    databasePath = value;
                    connection = null;
                    if (reopen)
                        Open();
                }
            }

            /// <summary>
            /// Возвращает подключение к источнику данных.
            /// </summary>
            public static OleDbConnection OleDbConnection
            {
                get
                {
                    if (connection == null)
                        connection = new OleDbConnection(GetConnectionString(DataBasePath));

                    return connection;
                }
            }

            /// <summary>
            /// Возвращает состояние подключения: открыто ли подключение к источнику данных.
            /// </summary>
            public static Boolean IsConnected
            {
                get { return (connection != null) && (connection.State == ConnectionState.Open); }
            }

            /// <summary>
            /// Открывает подключение к источнику данных.
            /// </summary>
            public static void Open()
            {
                OleDbConnection.Open();
            }

            /// <summary>
            /// Закрывает подключение к источнику данных.
            /// </summary>
            public static void Close()
            {
                if (connection != null)
                    connection.Close();
            }

            /// <summary>
            /// Выполняет SQL-запрос, не возвращающий данных; подключение открывается при необходимости.
            /// </summary>
            /// <param name="commandText">Текст SQL-запроса.</param>
            /// <returns>Значение true, если запрос выполнен.</returns>
            public static Boolean ExecuteNonQuery(String commandText)
            {
                if (!IsConnected)
                    Open();

                using (OleDbCommand command = new OleDbCommand(commandText, OleDbConnection))
                {
                    command.ExecuteNonQuery();
                }

                return true;
            }

            /// <summary>
            /// Выполняет компактификацию файла базы данных: подключение закрывается, база сжимается в новый файл, который заменяет старый, и подключение открывается снова.
            /// </summary>
            /// <returns>Значение true, если компактификация успешно выполнена; в противном случае - значение false.</returns>
            public static Boolean CompactDatabase()
            {
                String path = DataBasePath;
                String compactedPath = Path.Combine(Path.GetDirectoryName(path), Path.GetRandomFileName());
                Close();
                try
                {
                    JRO.JetEngine engine = new JRO.JetEngine();
                    engine.CompactDatabase(GetConnectionString(path), GetConnectionString(compactedPath));
                    File.Delete(path);
                    File.Move(compactedPath, path);
                }
                catch (Exception exc)
                {
                    LogWriter.WriteSystemLog("Ошибка компактификации базы данных: " + exc);
                    return false;
                }
                finally
                {
                    Open();
                }

                return true;
            }

            /// <summary>
            /// Возвращает строку подключения к файлу базы данных Microsoft Access.
            /// </summary>
            /// <param name="path">Полный путь (включая имя файла) файла данных.</param>
            private static String GetConnectionString(String path)
            {
                return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path;
            }
        }
    }
}
