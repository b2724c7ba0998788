/*
 * A chart slice's data: a percentage and a color string, both set only at initialization.
 */
namespace EveryDollar.Shared.Controls;

public class ChartSegment
{
    public double Percentage { get; init; }
    public string Color { get; init; }
}
