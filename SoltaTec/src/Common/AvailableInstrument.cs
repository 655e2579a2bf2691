namespace SoltaTec.Common
{
    /// <summary>
    /// One pair of the account's pair subscription list.
    /// </summary>
    internal class AvailableInstrument
    {
        public string Symbol { get; set; }
        public bool Subscribed { get; set; }
        public bool CanUnsubscribe { get; set; }
    }
}
