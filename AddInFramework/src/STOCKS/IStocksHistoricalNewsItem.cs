/*
 * Declares an interface with no members, so implementing it requires nothing of a class.
 */
namespace AddInFramework.STOCKS
{
    public interface IStocksHistoricalNewsItem
    {
    }
}
