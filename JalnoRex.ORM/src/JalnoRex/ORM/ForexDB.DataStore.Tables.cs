/*
 * Reads the Symbol and Rate tables of the shared static DataSet cachedData and turns each row into
 * a new Symbol or SymbolRate. Both getters are iterators, so LoadData and the row reads run only
 * once enumeration starts, and every enumeration builds fresh objects.
 */
using System;
using System.Collections.Generic;
using System.Data;
using JalnoRex.Log;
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
            #region Список инструментов

            // Свойства инструментов.

            public static IEnumerable<Symbol> Symbols
            {
                get
                {
                    // Runs on the first MoveNext, not when the property is read, so any exception
                    // from here surfaces during enumeration.
                    LoadData();

                    foreach (DataRow row in cachedData.Tables["Symbol"].AsEnumerable())
                    {
                        Symbol symbol = new Symbol();
                        symbol.Name = row.Field<String>("Name");
                        // Field<Boolean> needs non-null Load and View values, since Boolean is not
                        // nullable.
                        symbol.Load = row.Field<Boolean>("Load");
                        symbol.View = row.Field<Boolean>("View");
                        yield return symbol;
                    }
                }
            }

            #endregion Список инструментов

            #region Список цен

            public static IEnumerable<SymbolRate> AllRates
            {
                get
                {
                    LoadData();

                    foreach (DataRow row in cachedData.Tables["Rate"].AsEnumerable())
                    {
                        SymbolRate rate = new SymbolRate();
                        rate.Symbol = row.Field<String>("Symbol");
                        rate.Moment = row.Field<DateTime>("Moment");
                        // Prices are stored as Double and converted to Decimal. A null price makes
                        // Field<Double> throw, because Double is not nullable.
                        rate.Bid = Convert.ToDecimal(row.Field<Double>("Bid"));
                        rate.Ask = Convert.ToDecimal(row.Field<Double>("Ask"));
                        rate.High = Convert.ToDecimal(row.Field<Double>("High"));
                        rate.Low = Convert.ToDecimal(row.Field<Double>("Low"));
                        yield return rate;
                    }
                }
            }

            #endregion Список цен

            #region Набор данных

            /// <summary>Набор данных.</summary>
            private static DataSet cachedData;

            #endregion Набор данных
        }
    }
}
