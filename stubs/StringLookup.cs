// Stand-in for the obfuscator's string table, which is not part of the source. The ids stay
// undecoded: DecodeString gives back the id's digits and nothing more. Source-included into
// JalnoRex.exe.
using System.Globalization;

internal static class StringLookup
{
    internal static string DecodeString(int id)
    {
        return id.ToString(CultureInfo.InvariantCulture);
    }
}
