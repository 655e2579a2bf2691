using System;

namespace JalnoRex.ORM
{
    /// <summary>
    /// Представляет инструмент котировок Форекс. Предоставлет информацию и логику по обработке инструмента.
    /// </summary>
    public class Symbol
    {
        /// <summary>Наименование инструмента.</summary>
        private String _name;
        /// <summary>Загружается ли инструмент.</summary>
        private Boolean _load;
        /// <summary>Отображается ли инструмент.</summary>
        private Boolean _view;

        /// <summary>
        /// Инициализация экземпляра класса Symbol.
        /// </summary>
        public Symbol()
        {
        }

        /// <summary>
        /// Инициализация экземпляра класса Symbol значениями по-умолчанию.
        /// </summary>
        /// <param name="name">Наименование инструмента.</param>
        /// <param name="load">Загружается ли инструмент.</param>
        /// <param name="view">Отображается ли инструмент.</param>
        public Symbol(String name, Boolean load, Boolean view)
        {
            // Plain assignments with no checks: any name, including null, is kept as given.
            this.Name = name;
            this.Load = load;
            this.View = view;
        }

        /// <summary>
        /// Возвращает или задает наименование инструмента.
        /// </summary>
        public String Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Возвращает или задает значние, указывающее загружается ли данный инструмент.
        /// </summary>
        public Boolean Load
        {
            // Load only marks the instrument for tick recording; the data layer filters inserted
            // rates by it.
            get { return _load; }
            set { _load = value; }
        }

        /// <summary>
        /// Возвращает или задает значение, указывающее отображается ли данный инструмент.
        /// </summary>
        public Boolean View
        {
            // View is independent of Load, so an instrument can be shown without being recorded
            // and the reverse.
            get { return _view; }
            set { _view = value; }
        }

        /// <summary>
        /// Returns the name as is, so a symbol with no name gives null rather than an empty string.
        /// </summary>
        public override String ToString()
        {
            return Name;
        }
    }
}
