using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Globalization;
using System.Linq;
using JalnoRex.Log;

namespace JalnoRex.ORM
{
    /// <summary>
    /// Представляет встроенную базу данных (Microsoft Access).
    /// </summary>
    public partial class ForexDB
    {
        #region Свойства

        /// <summary>
        /// Возвращает или задает полный путь (включая имя файла) файла данных.
        /// </summary>
        public String DataBasePath
        {
            get { return DatabaseConnection.DataBasePath; }
            set
            {
                // Same path is a no-op, so notifications and list reloads happen only on a real
                // change.
                if (DatabaseConnection.DataBasePath == value)
                    return;

                DatabaseConnection.DataBasePath = value;
                // Symbols are raised before the lists reload, so SymbolsChanged handlers still see
                // the old load and view lists.
                RaiseSymbolsChanged();
                UpdateLoadList();
                UpdateViewList();
            }
        }

        /// <summary>
        /// Возвращает состояние подключения: открыто ли подключение к источнику данных.
        /// </summary>
        public Boolean IsConnected
        {
            get { return DatabaseConnection.IsConnected; }
        }

        /// <summary>
        /// Возвращает список всех инструментов.
        /// </summary>
        public IEnumerable<Symbol> Symbols
        {
            get
            {
                try
                {
                    // Symbols is lazy, so errors from enumeration happen in the caller's loop and
                    // are not caught here; a null result is possible only if getting the sequence
                    // itself throws.
                    return DataStore.Symbols;
                }
                catch (Exception exc)
                {
                    LogWriter.WriteSystemLog("Ошибка при загрузке символов из источника данных: " + exc);
                    return null;
                }
            }
        }

        private List<Symbol> loadList;

        /// <summary>
        /// Возвращает список инструментов для фильтрации загрузки тиков.
        /// </summary>
        public IEnumerable<Symbol> LoadList
        {
            get
            {
                // Created on demand so callers get an empty list, never null, before the first
                // update.
                if (loadList == null)
                    loadList = new List<Symbol>();

                return loadList;
            }
        }

        private List<Symbol> viewList;

        /// <summary>
        /// Возвращает список инструментов для отображения в клиенте.
        /// </summary>
        public IEnumerable<Symbol> ViewList
        {
            get
            {
                if (viewList == null)
                    viewList = new List<Symbol>();

                return viewList;
            }
        }

        /// <summary>
        /// Возвращает список всех последних цен на инструменты.
        /// </summary>
        public IEnumerable<SymbolRate> LastRates
        {
            get
            {
                // No error handling here unlike Symbols; failures reach the caller.
                return DataStore.LastRates;
            }
        }

        #endregion Свойства

        #region Методы

        /// <summary>
        /// Открывает подключение к источнику данных.
        /// </summary>
        public void Open()
        {
            DatabaseConnection.Open();
            // Both lists are refreshed after connecting so the filters match the opened file.
            UpdateLoadList();
            UpdateViewList();
        }

        /// <summary>
        /// Закрывает подключение к источнику данных.
        /// </summary>
        public void Close()
        {
            DatabaseConnection.Close();
        }

        /// <summary>
        /// Экранирует апострофы в строковом значении SQL-запроса.
        /// </summary>
        /// <param name="value">Строковое значение.</param>
        /// <returns>Экранированное значение.</returns>
        private static String EscapeSqlText(String value)
        {
            // Doubling apostrophes keeps quoted SQL literals intact, e.g. O'Neil becomes O''Neil;
            // null passes through.
            return value == null ? null : value.Replace("'", "''");
        }

        #region Инструменты

        /// <summary>
        /// Выполняет вставку инструмента в базу данных.
        /// </summary>
        /// <param name="symbol">Инструмент.</param>
        /// <returns>Значение true, если вставка успешно выполнена; в противном случае - значение false.</returns>
        public Boolean InsertSymbol(Symbol symbol)
        {
            // Booleans go in as 0 or 1.
            String commandText = String.Format("INSERT INTO Symbol(Name,[Load],[View]) VALUES ('{0}',{1},{2})", EscapeSqlText(symbol.Name), Convert.ToInt16(symbol.Load), Convert.ToInt16(symbol.View));
            try
            {
                return DatabaseConnection.ExecuteNonQuery(commandText);
            }
            catch (Exception exc)
            {
                LogWriter.WriteSystemLog("Вставка инструмента: " + exc);
                return false;
            }
            finally
            {
                // Runs even on failure so listeners and lists always reflect the current file
                // state.
                RaiseSymbolsChanged();
                UpdateLoadList();
                UpdateViewList();
            }
        }

        /// <summary>
        /// Выполняет удаление инструмента из базы данных.
        /// </summary>
        /// <param name="symbolName">Наименование инструмента.</param>
        /// <returns>Значение true, если инструмент успешно удален; в противном случае - значение false.</returns>
        public Boolean DeleteSymbol(String symbolName)
        {
            // LIKE makes % and _ in the name act as wildcards, so one call can delete several
            // symbols.
            String commandText = String.Format("DELETE FROM Symbol WHERE Name LIKE '{0}'", EscapeSqlText(symbolName));
            try
            {
                return DatabaseConnection.ExecuteNonQuery(commandText);
            }
            catch (Exception exc)
            {
                LogWriter.WriteSystemLog("Удаление инструмента: " + exc);
                return false;
            }
            finally
            {
                RaiseSymbolsChanged();
                UpdateLoadList();
                UpdateViewList();
            }
        }

        #endregion Инструменты

        #region Цены

        /// <summary>
        /// Выполняет вставку информации о тике инструмента в архив котировок.
        /// </summary>
        /// <param name="rate">Информация о тике.</param>
        /// <returns>Значение true, если вставка успешно выполнена; в противном случае - значение false.</returns>
        public Boolean InsertRate(SymbolRate rate)
        {
            // Rates for symbols not in the cached load list are dropped without logging and return
            // false; the list must be refreshed after load changes for new ticks to be stored.
            if (!LoadList.Any(r => (r.Name == rate.Symbol) && (r.Load == true)))
                return false;

            // Invariant culture keeps the decimal point a dot for SQL; the date is written between
            // # marks as a Jet date literal.
            String commandText = String.Format(CultureInfo.InvariantCulture, "INSERT INTO Rate(Symbol,Moment,Bid,Ask,High,Low) VALUES ('{0}',#{1}#,{2},{3},{4},{5})",
                EscapeSqlText(rate.Symbol), rate.Moment, rate.Bid, rate.Ask, rate.High, rate.Low);
            try
            {
                // The result of the execution is ignored; any run without exception counts as
                // success.
                DatabaseConnection.ExecuteNonQuery(commandText);
                return true;
            }
            catch (Exception exc)
            {
                LogWriter.WriteSystemLog("Ошибка вставки цены: " + exc);
                return false;
            }
        }

        /// <summary>
        /// Возвращает последнюю цену инструмента.
        /// </summary>
        /// <param name="symbolName">Наименование инструмента.</param>
        /// <returns>Цена инструмента.</returns>
        public SymbolRate GetLastRate(String symbolName)
        {
            try
            {
                // Filters the symbol's rates to those at its maximum moment and takes the first;
                // a symbol with no rates never reaches Max and gives null from FirstOrDefault.
                return DataStore.AllRates.Where(rate => rate.Symbol == symbolName).Where(rate =>
                    rate.Moment == DataStore.AllRates.Where(i => i.Symbol == symbolName).Max(i => i.Moment)).FirstOrDefault();
            }
            catch (Exception exc)
            {
                LogWriter.WriteSystemLog("Ошибка получения последней цены: " + exc);
                return null;
            }
        }

        /// <summary>
        /// Устанавливает загрузку указанного инструмента. Если инструмент загружается, то его цена будет выгружаться из сервера мультитерминала в базу данных Форекс.
        /// </summary>
        /// <param name="load">Значение true, если указанный инструмент будет загружаться; в противном случае - значение false.</param>
        public Boolean SetLoad(String symbolName, Boolean load)
        {
            // Exact match here, unlike the LIKE in DeleteSymbol.
            String commandText = String.Format("UPDATE Symbol SET [Load]={0} WHERE Name='{1}'", Convert.ToInt16(load), EscapeSqlText(symbolName));
            try
            {
                DatabaseConnection.ExecuteNonQuery(commandText);
            }
            catch (Exception exc)
            {
                LogWriter.WriteSystemLog("Ошибка установки фильтрации инструмента: " + exc);
                return false;
            }
            finally
            {
                // Reloaded even on failure; returning false from catch still runs this.
                UpdateLoadList();
            }

            return true;
        }

        /// <summary>
        /// Устанавливает загрузку всех инструментов. Если инструмент загружается, то его цена будет выгружаться из сервера мультитерминала в базу данных Форекс.
        /// </summary>
        /// <param name="load">Значение true, если все инструменты будут загружаться; в противном случае - значение false.</param>
        public void SetLoadAll(Boolean load)
        {
            try
            {
                // One update per symbol; the first failure stops the loop, leaving earlier symbols
                // changed.
                foreach (Symbol symbol in DataStore.Symbols)
                {
                    String commandText = String.Format("UPDATE Symbol SET [Load]={0} WHERE Name='{1}'", Convert.ToInt16(load), EscapeSqlText(symbol.Name));
                    DatabaseConnection.ExecuteNonQuery(commandText);
                }
            }
            catch (Exception exc)
            {
                // Log text mentions old prices although this path sets loading.
                LogWriter.WriteSystemLog("Ошибка удаления старых цен: " + exc);
            }
            finally
            {
                UpdateLoadList();
            }
        }

        /// <summary>
        /// Устанавливает отображение указанного инструмента. Если инструмент отображается, то его цена будет отображаться в списке котриовок.
        /// </summary>
        /// <param name="view">Значение true, если указанный инструмент будет отображаться; в противном случае - значение false.</param>
        public Boolean SetView(String symbolName, Boolean view)
        {
            String commandText = String.Format("UPDATE Symbol SET [View]={0} WHERE Name='{1}'", Convert.ToInt16(view), EscapeSqlText(symbolName));
            try
            {
                DatabaseConnection.ExecuteNonQuery(commandText);
            }
            catch (Exception exc)
            {
                LogWriter.WriteSystemLog("Ошибка установки отображения инструмента: " + exc);
                return false;
            }
            finally
            {
                UpdateViewList();
            }

            return true;
        }

        /// <summary>
        /// Устанавливает отображение всех инструментов. Если инструмент отображается, то его цена будет отображаться в списке котриовок.
        /// </summary>
        /// <param name="view">Значение true, если все инструменты будут отображаться; в противном случае - значение false.</param>
        public void SetViewAll(Boolean view)
        {
            try
            {
                foreach (Symbol symbol in DataStore.Symbols)
                {
                    String commandText = String.Format("UPDATE Symbol SET [View]={0} WHERE Name='{1}'", Convert.ToInt16(view), EscapeSqlText(symbol.Name));
                    DatabaseConnection.ExecuteNonQuery(commandText);
                }
            }
            catch (Exception exc)
            {
                LogWriter.WriteSystemLog("Ошибка установки отображения инструментов: " + exc);
            }
            finally
            {
                UpdateViewList();
            }
        }

        /// <summary>
        /// Выполняет удаление всех ценновых данных: котировок и т.д..
        /// </summary>
        /// <returns>Значение true, если очистка успешно выполнена; в противном случае - значение false.</returns>
        public Boolean RemoveAllRates()
        {
            // Only rates are removed; the symbol table and the lists are untouched, so no list
            // update follows.
            try
            {
                DatabaseConnection.ExecuteNonQuery("DELETE FROM Rate");
                // Compaction follows deletion so the file shrinks; a compaction exception also
                // returns false though rows are already gone.
                DatabaseConnection.CompactDatabase();
            }
            catch (Exception exc)
            {
                LogWriter.WriteSystemLog("Ошибка очистки базы данных от ценовых данных: " + exc);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Выполняет удаление всей информации: котировки, инструменты и т.д..
        /// </summary>
        /// <returns>Значение true, если очистка успешно выполнена; в противном случае - значение false.</returns>
        public Boolean RemoveAllSymbols()
        {
            try
            {
                // Only the Symbol table is cleared by this statement.
                DatabaseConnection.ExecuteNonQuery("DELETE FROM Symbol");
                DatabaseConnection.CompactDatabase();
            }
            catch (Exception exc)
            {
                LogWriter.WriteSystemLog("Ошибка очистки базы данных от ценовых данных и инструментов: " + exc);
                return false;
            }
            finally
            {
                UpdateLoadList();
                UpdateViewList();
            }

            return true;
        }

        /// <summary>
        /// Выполняет удаление всех ценновых данных: котировок и т.д. по указанную дату.
        /// <param name="moment">Указанная дата.</param>
        /// </summary>
        /// <returns>Значение true, если очистка успешно выполнена; в противном случае - значение false.</returns>
        public Boolean RemoveOldRates(DateTime moment)
        {
            try
            {
                // Opens the connection if needed because this command runs directly on it, not
                // through the helper.
                if (DatabaseConnection.OleDbConnection.State != ConnectionState.Open)
                    DatabaseConnection.Open();

                // Parameterized unlike the other statements, so the date needs no literal
                // formatting; rows strictly before moment are removed.
                using (OleDbCommand deleteCommand = new OleDbCommand("DELETE FROM Rate WHERE Moment < @moment", DatabaseConnection.OleDbConnection))
                {
                    deleteCommand.Parameters.Add("@moment", OleDbType.Date);
                    deleteCommand.Parameters["@moment"].Value = moment;
                    deleteCommand.ExecuteNonQuery();
                }

                DatabaseConnection.CompactDatabase();
            }
            catch (Exception exc)
            {
                LogWriter.WriteSystemLog("Ошибка удаления старых цен: " + exc);
                return false;
            }

            return true;
        }

        #endregion Цены

        #region События

        /// <summary>
        /// Выполняет обновление списка инструментов для загрузки.
        /// </summary>
        public void UpdateLoadList()
        {
            try
            {
                // On failure the previous list is kept while the change event still fires.
                loadList = new List<Symbol>(DataStore.Symbols.Where(i => i.Load));
            }
            catch (Exception exc)
            {
                LogWriter.WriteSystemLog("Ошибка обновления списка инструментов: " + exc);
            }
            finally
            {
                RaiseLoadListChanged();
            }
        }


        /// <summary>
        /// Выполняет обновление списка инструментов для отображения.
        /// </summary>
        public void UpdateViewList()
        {
            try
            {
                viewList = new List<Symbol>(DataStore.Symbols.Where(i => i.View));
            }
            catch (Exception exc)
            {
                LogWriter.WriteSystemLog("Ошибка обновления списка инструментов: " + exc);
            }
            finally
            {
                RaiseViewListChanged();
            }
        }

        /// <summary>
        /// Выполняет компактификацию файла базы данных.
        /// </summary>
        /// <returns>Значение true, если компактификация успешно выполнена; в противном случае - значение false.</returns>
        public Boolean CompactDatabase()
        {
            return DatabaseConnection.CompactDatabase();
        }

        /// <summary>
        /// Происходит при изменении файла источника данных.
        /// </summary>
        public event EventHandler SymbolsChanged;
        private void RaiseSymbolsChanged()
        {
            // Copying the handler first avoids a race with unsubscription between the null check
            // and the call.
            EventHandler handler = this.SymbolsChanged;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        /// <summary>
        /// Происходит при изменении списка инструментов для загрузки.
        /// </summary>
        public event EventHandler LoadListChanged;
        private void RaiseLoadListChanged()
        {
            EventHandler handler = this.LoadListChanged;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        /// <summary>
        /// Происходит при изменении списка инструментов для отображения.
        /// </summary>
        public event EventHandler ViewListChanged;
        private void RaiseViewListChanged()
        {
            EventHandler handler = this.ViewListChanged;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        #endregion События

        #endregion Методы

        /// <summary>
        /// Представляет подключение к файлу базы данных.
        /// </summary>
        private static partial class DatabaseConnection
        {
            /// <summary>Подключение к источнику данных.</summary>
            private static OleDbConnection connection;
            /// <summary>Полный путь (включая имя файла) файла данных.</summary>
            private static String databasePath = String.Empty;
        }
    }
}
