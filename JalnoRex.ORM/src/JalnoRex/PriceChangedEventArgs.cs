using System;
using JalnoRex.ORM;

namespace JalnoRex
{
    /// <summary>
    /// Представляет данные для уведомления об изменения цены.
    /// </summary>
    public class PriceChangedEventArgs : EventArgs
    {
        /// <summary>Данные цены.</summary>
        private SymbolRate _rate;

        /// <summary>
        /// Инициализация экземпляра класса PriceChangedEventArgs.
        /// </summary>
        /// <param name="rate">Данные цены.</param>
        public PriceChangedEventArgs(SymbolRate rate)
        {
            // The rate is stored by reference; later changes to that object are seen through Rate.
            this._rate = rate;
        }

        /// <summary>
        /// Возвращает цену.
        /// </summary>
        public SymbolRate Rate
        {
            get { return _rate; }
        }
    }
}
