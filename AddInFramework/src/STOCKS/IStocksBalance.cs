/*
 * Read-only stock account balance figures, initial through potential, as doubles.
 */
namespace AddInFramework.STOCKS
{
    public interface IStocksBalance
    {
        double Initial { get; }
        double Current { get; }
        double Change { get; }
        double Potential { get; }
    }
}
