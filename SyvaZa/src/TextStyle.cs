/*
 * Four text styles: normal, positive and negative values, and a default.
 */
namespace SyvaZa
{
    public enum TextStyle
    {
        Normal,
        Positive,
        Negative,
        Default
    }
}
