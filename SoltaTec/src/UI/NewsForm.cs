/*
 * Specializes the commentaries window to news: the base class reads Items and subscribes through
 * AddItemsChangedHandler, and both point at the broker's News list and its NewsChanged event.
 */
using System;
using System.Collections.Generic;

namespace SoltaTec.UI
{
    /// <summary>
    /// The news: the commentaries window over Broker.News and NewsChanged.
    /// </summary>
    internal class NewsForm : CommentariesForm
    {
        public NewsForm(Broker broker, IEnumerable<AddInFramework.UTParameter> settings)
            : base(broker, settings)
        {
        }
        public override string Type { get { return "News"; } }
        protected override IEnumerable<AddInFramework.IRSS2Item> Items { get { return _broker.News; } }
        protected override void AddItemsChangedHandler(EventHandler handler)
        {
            _broker.NewsChanged += handler;
        }
    }
}
