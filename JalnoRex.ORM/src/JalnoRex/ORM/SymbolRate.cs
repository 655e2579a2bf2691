using System;
using System.Globalization;
using System.Text;

namespace JalnoRex.ORM
{
    /// <summary>
    /// Представляет цену инструмента котировок Форекс. Предоставлет информацию и логику по обработке цены инструмента.
    /// </summary>
    public class SymbolRate
    {
        /// <summary>Провайдер конвертации по умолчанию.</summary>
        private readonly CultureInfo DefaultConvertProvider = CultureInfo.CurrentCulture;

        /// <summary>Наименование инструмента.</summary>
        private String _symbol;
        /// <summary>Момент времени (дата и время).</summary>
        private DateTime _moment;
        /// <summary>Цена BID.</summary>
        private Decimal _bid;
        /// <summary>Цена ASK.</summary>
        private Decimal _ask;
        /// <summary>Максимальная цена.</summary>
        private Decimal _high;
        /// <summary>Минимальная цена.</summary>
        private Decimal _low;
        /// <summary>Минимальный размер лота.</summary>
        private Decimal _minLot;
        /// <summary>Максимальный размер лота.</summary>
        private Decimal _maxLot;
        /// <summary>Размер лота.</summary>
        private Decimal _lotSize;
        /// <summary>Спред валютной пары.</summary>
        private Decimal _spread;
        /// <summary>Количество знаков после запятой.</summary>
        private Int32 _decimalPlaces;

        /// <summary>
        /// Инициализация экземпляра класса SymbolRate.
        /// </summary>
        public SymbolRate()
        {
        }

        /// <summary>
        /// Возвращает или задает наименование инструмента.
        /// </summary>
        public String Symbol
        {
            get { return _symbol; }
            set { _symbol = value; }
        }

        /// <summary>
        /// Возвращает или задает момент времени (дата и время).
        /// </summary>
        public DateTime Moment
        {
            get { return _moment; }
            set { _moment = value; }
        }

        /// <summary>
        /// Возвращает или задает цена.
        /// </summary>
        public Decimal Bid
        {
            get { return _bid; }
            set { _bid = value; }
        }

        /// <summary>
        /// Возвращает или задает цена.
        /// </summary>
        public Decimal Ask
        {
            get { return _ask; }
            set { _ask = value; }
        }

        /// <summary>
        /// Возвращает или задает максимальная цена.
        /// </summary>
        public Decimal High
        {
            get { return _high; }
            set { _high = value; }
        }

        /// <summary>
        /// Возвращает или задает минимальная цена.
        /// </summary>
        public Decimal Low
        {
            get { return _low; }
            set { _low = value; }
        }

        /// <summary>
        /// Возвращает или задает минимальный размер лота.
        /// </summary>
        public Decimal MinLot
        {
            private get { return _minLot; }
            set { _minLot = value; }
        }
        /// <summary>
        /// Возвращает или задает максимальный размер лота.
        /// </summary>
        public Decimal MaxLot
        {
            private get { return _maxLot; }
            set { _maxLot = value; }
        }

        /// <summary>
        /// Возвращает или задает размер лота.
        /// </summary>
        public Decimal LotSize
        {
            private get { return _lotSize; }
            set { _lotSize = value; }
        }

        /// <summary>
        /// Возвращает или задает спред валютной пары.
        /// </summary>
        public Decimal Spread
        {
            private get { return _spread; }
            set { _spread = value; }
        }

        /// <summary>
        /// Возвращает или задает количество знаков после запятой.
        /// </summary>
        public Int32 DecimalPlaces
        {
            // DecimalPlaces has a public getter but is not written by ToString or compared in
            // Equals.
            get { return _decimalPlaces; }
            set { _decimalPlaces = value; }
        }

        /// <summary>
        /// Возвращает режим торговли: разрешена ли торговля инструментом (максимальный размер лота больше нуля).
        /// </summary>
        public Boolean TradeMode
        {
            get { return _maxLot > 0; }
        }

        /// <summary>
        /// Возвращает объем сделки: размер лота.
        /// </summary>
        public Decimal TradeVolume
        {
            get { return _lotSize; }
        }

        /// <summary>
        /// Возвращает строковое представление текущего объекта.
        /// </summary>
        /// <returns>Строковое представление текущего объекта.</returns>
        public override String ToString()
        {
            // Uses the culture current when the object was created, with a tab between values.
            return this.ToString(DefaultConvertProvider, '\t');
        }

        /// <summary>
        /// Возвращает строковое представление текущего объекта.
        /// </summary>
        /// <param name="convertProvider">Культура, используемая при преобразовании.</param>
        /// <param name="separator">Разделитель значений.</param>
        /// <returns>Строковое представление текущего объекта.</returns>
        public String ToString(CultureInfo convertProvider, Char separator)
        {
            // A null culture falls back to the default so callers may pass null safely.
            if (convertProvider == null)
                convertProvider = DefaultConvertProvider;

            StringBuilder buffer = new StringBuilder();

            // Each value is followed by the separator and a double quote, so the output reads as
            // Symbol<sep>"date<sep>"time<sep>"... with the quote opening the next field.
            buffer.Append(Convert.ToString(this.Symbol, convertProvider) + separator + "\"");
            // Date and time take convertProvider's short date and long time forms.
            buffer.Append(this.Moment.ToString("d", convertProvider) + separator + "\"");
            buffer.Append(this.Moment.ToString("T", convertProvider) + separator + "\"");
            buffer.Append(Convert.ToString(this.Bid, convertProvider) + separator + "\"");
            buffer.Append(Convert.ToString(this.Ask, convertProvider) + separator + "\"");
            buffer.Append(Convert.ToString(this.High, convertProvider) + separator + "\"");
            buffer.Append(Convert.ToString(this.Low, convertProvider) + separator + "\"");
            // MinLot, MaxLot, LotSize and Spread have private getters, so besides TradeMode and
            // TradeVolume this output is the only way their values leave the object.
            buffer.Append(Convert.ToString(this.MinLot, convertProvider) + separator + "\"");
            buffer.Append(Convert.ToString(this.MaxLot, convertProvider) + separator + "\"");
            buffer.Append(Convert.ToString(this.LotSize, convertProvider) + separator + "\"");
            // Spread is written last with no trailing separator, using up to 29 fractional digits
            // and no trailing zeros, e.g. 0.00020 becomes 0.0002.
            buffer.Append(this.Spread.ToString("0.#############################", convertProvider));

            return buffer.ToString();
        }

        /// <summary>
        /// Определяет равенство текущего объекта SymbolRate и заданного объекта.
        /// </summary>
        /// <param name="other">Задаваемый сравниваемый объект SymbolRate.</param>
        /// <returns>Значение true, если текущий объект SymbolRate и заданный объект равны; в противном случае - значение false.</returns>
        public override Boolean Equals(Object other)
        {
            SymbolRate otherRate = other as SymbolRate;

            if (otherRate == null)
                return false;

            // The same instance is equal at once; another one is compared by its fields.
            if (ReferenceEquals(this, otherRate))
                return true;

            // Only Symbol, Moment, Bid and Ask take part in the field comparison; High, Low and
            // lot data are ignored.
            if (this.Symbol != otherRate.Symbol)
                return false;

            if (this.Moment != otherRate.Moment)
                return false;

            if (this.Bid != otherRate.Bid)
                return false;

            if (this.Ask != otherRate.Ask)
                return false;

            return true;
        }

        /// <summary>
        /// Возвращает хэш-код для  данного объекта SymbolRate.
        /// </summary>
        /// <returns>32-разрядное целое число со знаком, представляющее хэш-код для текущего объекта SymbolRate.</returns>
        public override Int32 GetHashCode()
        {
            // Built from the fields Equals compares, so equal rates give equal hashes.
            return (this.Symbol == null ? 0 : this.Symbol.GetHashCode()) ^ this.Moment.GetHashCode() ^ this.Bid.GetHashCode() ^ this.Ask.GetHashCode();
        }
    }
}
