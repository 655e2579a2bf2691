/*
 * Holds two plain records that add-in code reads through framework interfaces. One is a feed item
 * with title, description, category, publish date and publisher fields; the other is a price bar
 * with date, open, close, high, low and volume. Getters are public but setters are internal, so
 * only code in this assembly fills the values. Every string starts empty, each date starts as
 * DateTime.MinValue and each number starts at 0.0, so an unset property never reads as null.
 */
using System;

namespace SoltaTec.Common
{
    /// <summary>
    /// CommentariesForm casts every item it lists to this class and stores it as a grid row's
    /// UserData, so items fed to that form must be this class and not just any implementation of
    /// the interface.
    /// </summary>
    internal class RSSItem : AddInFramework.IRSS2Item
    {
        public string Title
        {
            get { return _Title; }
            internal set { _Title = value; }
        }
        public string Description
        {
            get { return _Description; }
            internal set { _Description = value; }
        }
        public string Category
        {
            get { return _Category; }
            internal set { _Category = value; }
        }
        public DateTime pubDate
        {
            get { return _pubDate; }
            internal set { _pubDate = value; }
        }
        public string publisher
        {
            get { return _publisher; }
            internal set { _publisher = value; }
        }
        public string publisherTitle
        {
            get { return _publisherTitle; }
            internal set { _publisherTitle = value; }
        }
        public string publisherEmail
        {
            get { return _publisherEmail; }
            internal set { _publisherEmail = value; }
        }

        #region members
        string _Title = string.Empty;
        string _Description = string.Empty;
        string _Category = string.Empty;
        /// <summary>
        /// DateTime.MinValue marks a date that was never set, because a DateTime cannot be null.
        /// </summary>
        DateTime _pubDate = DateTime.MinValue;
        string _publisher = string.Empty;
        string _publisherTitle = string.Empty;
        string _publisherEmail = string.Empty;        
        #endregion
    }
    internal class HistoricData : AddInFramework.IHistoricData
    {
        /// <summary>
        /// The public Date property is backed by the field named _StartDateTime.
        /// </summary>
        public DateTime Date
        {
            get { return _StartDateTime; }
            internal set { _StartDateTime = value; }
        }
        public double Open
        {
            get { return _Open; }
            internal set { _Open = value; }
        }
        public double Close
        {
            get { return _Close; }
            internal set { _Close = value; }
        }
        public double High
        {
            get { return _High; }
            internal set { _High = value; }
        }
        public double Low
        {
            get { return _Low; }
            internal set { _Low = value; }
        }
        public double Volume
        {
            get { return _Volume; }
            internal set { _Volume = value; }
        }
        #region members
        DateTime _StartDateTime = DateTime.MinValue;
        double _Open = 0.0;
        double _Close = 0.0;
        double _High = 0.0;
        double _Low = 0.0;
        double _Volume = 0.0;
        #endregion
    }
}
