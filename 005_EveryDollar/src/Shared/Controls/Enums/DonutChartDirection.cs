/*
 * Direction in which a donut chart runs: clockwise or counterclockwise.
 */
namespace EveryDollar.Shared.Controls.Enums;

public enum DonutChartDirection
{
    Clockwise,
    Counterclockwise
}
