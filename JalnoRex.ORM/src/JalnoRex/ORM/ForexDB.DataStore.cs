using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;

namespace JalnoRex.ORM
{
    /// <summary>
    /// Представляет встроенную базу данных (Microsoft Access).
    /// </summary>
    public partial class ForexDB
    {
        /// <summary>
        /// Представляет набор информационных данных о тиках из встроенной базы данных (Microsoft Access).
        /// </summary>
        private static partial class DataStore
        {
            #region Список цен

            /// <summary>
            /// Возвращает последнюю цену каждого инструмента.
            /// </summary>
            public static IEnumerable<SymbolRate> LastRates
            {
                get { return AllRates.GroupBy(rate => rate.Symbol).Select(rates => rates.OrderByDescending(rate => rate.Moment).First()); }
            }

            #endregion Список цен

            #region Набор данных

            /// <summary>
            /// Загружает таблицы инструментов и цен из источника данных в набор данных.
            /// </summary>
            private static void LoadData()
            {
                DataSet data = new DataSet();
                new OleDbDataAdapter("SELECT * FROM Symbol", DatabaseConnection.OleDbConnection).Fill(data, "Symbol");
                new OleDbDataAdapter("SELECT * FROM Rate", DatabaseConnection.OleDbConnection).Fill(data, "Rate");
                cachedData = data;
            }

            #endregion Набор данных
        }
    }
}
