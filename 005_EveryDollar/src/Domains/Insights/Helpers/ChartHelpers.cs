namespace EveryDollar.Domains.Insights.Helpers;

/// <summary>
/// Chart axis helpers for the insights reports.
/// </summary>
public static class ChartHelpers
{
    /// <summary>
    /// Calculate overall value to be used as chart (X/Y) axis step value.
    /// <remarks>
    /// The goal here is to mimic behaviour of Apex Charts:
    /// <see href="https://apexcharts.com/docs/options/yaxis/#stepsize">Apex Charts - Y axis: StepSize</see>
    /// For this to work the <paramref name="maxValue"/> and <paramref name="minValue"/> are the highest and lowest value
    /// WITHIN the current axis.
    /// </remarks>
    /// </summary>
    /// <param name="maxValue">The maximum value from the current axis.</param>
    /// <param name="minValue">The minimum value from the current axis.</param>
    /// <returns>A value representing the step size of the maximum value.</returns>
    public static decimal CalculateChartAxisStepValue(decimal maxValue, decimal minValue)
    {
        // When nothing is negative the range is measured from zero, so an axis whose values are
        // all positive still starts at zero.
        decimal range = (minValue < 0) ? (maxValue - minValue) : (maxValue - 0);

        // A range of 1 or less, zero or negative included, gets a fixed step of 0.1; this also
        // keeps Log10 away from zero and negative input.
        if (range <= 1)
        {
            return 0.1m;
        }

        // Example: a range of 3400 gives an order of magnitude of 3 and a relative value of 3.4,
        // which falls in the 0.5 band, so the step is 0.5 × 1000 = 500.
        double orderOfMagnitude = Math.Floor(Math.Log10((double)range));
        double relativeValue = (double)range / Math.Pow(10, orderOfMagnitude);

        decimal stepValue = relativeValue switch
        {
            <= 1 => GetStepValueByOrderOfMagnitude(0.1, orderOfMagnitude),
            <= 2 => GetStepValueByOrderOfMagnitude(0.2, orderOfMagnitude),
            <= 2.5 => GetStepValueByOrderOfMagnitude(0.25, orderOfMagnitude),
            <= 5 => GetStepValueByOrderOfMagnitude(0.5, orderOfMagnitude),
            _ => GetStepValueByOrderOfMagnitude(1, orderOfMagnitude)
        };

        return stepValue;
    }

    private static decimal GetStepValueByOrderOfMagnitude(double value, double orderOfMagnitude)
    {
        return (decimal)(value * Math.Pow(10, orderOfMagnitude));
    }
}
