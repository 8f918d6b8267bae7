/*
 * Defines a concrete performance metric class that adds nothing to its base.
 */
namespace NinjaTrader.NinjaScript.PerformanceMetrics
{
    public class PerformanceMetric : PerformanceMetricBase
    {
        public PerformanceMetric()
        { }
    }
}
