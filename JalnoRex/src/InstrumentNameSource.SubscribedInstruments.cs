/*
 * Exposes the broker's subscribed instrument names as a lazily produced sequence.
 */
using System.Collections.Generic;

public sealed partial class InstrumentNameSource
{
    public IEnumerable<string> SubscribedInstruments
    {
        get
        {
            // The broker is queried only once iteration begins, and again on each enumeration.
            foreach (string str in broker.GetSubscribedInstrumentNames())
                yield return str;
        }
    }
}
