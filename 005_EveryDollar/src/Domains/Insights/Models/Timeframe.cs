/*
 * Lists insights periods. PastThreeMonths is first, so it is the default value.
 */
namespace EveryDollar.Domains.Insights.Models;

public enum Timeframe
{
    PastThreeMonths,
    PastSixMonths,
    PastNineMonths,
    PastTwelveMonths,
    YearToDate,
    PreviousYear
}
