using EveryDollar.Common;
using EveryDollar.Domains.Insights.Models;

namespace EveryDollar.Domains.Insights.Extensions;

public static class TimeframeExtensions
{
    /// <summary>
    /// Converts to the start date based on the selected timeframe.
    /// </summary>
    /// <param name="timeframe">The timeframe.</param>
    /// <returns>The <see cref="DateTime"/> for the start date.</returns>
    public static DateTime ToStartDate(this Timeframe timeframe)
    {
        DateTime startDate;

        // Uses local time, so the month boundaries follow the device clock.
        var now = DateTime.Now;
        // This is the first day of the current month, despite its name; for example, on 15 May the
        // past three months start on 1 February.
        var previousMonth = new DateTime(now.Year, now.Month, 1);

        startDate = timeframe switch
        {
            Timeframe.PastThreeMonths => previousMonth.AddMonths(-3).GetStartOfMonth(),
            Timeframe.PastSixMonths => previousMonth.AddMonths(-6).GetStartOfMonth(),
            Timeframe.PastNineMonths => previousMonth.AddMonths(-9).GetStartOfMonth(),
            Timeframe.PastTwelveMonths => previousMonth.AddMonths(-12).GetStartOfMonth(),
            Timeframe.YearToDate => new DateTime(DateTime.Today.Year, 1, 1),
            _ => new DateTime(DateTime.Today.Year - 1, 1, 1)
        };

        return startDate;
    }

    /// <summary>
    /// Converts to the end date based on the selected timeframe.
    /// </summary>
    /// <param name="timeframe">The timeframe.</param>
    /// <returns>The <see cref="DateTime"/> for the end date.</returns>
    public static DateTime ToEndDate(this Timeframe timeframe) => timeframe switch
    {
        Timeframe.YearToDate => DateTime.Today.GetStartOfMonth(),
        Timeframe.PreviousYear => new DateTime(DateTime.Today.AddYears(-1).Year, 12, 31),
        _ => DateTime.Today.AddMonths(-1).GetStartOfMonth()
    };

    /// <summary>
    /// Gets the number of budgets based on the selected timeframe.
    /// </summary>
    /// <param name="timeframe">The timeframe.</param>
    /// <returns>The number of budgets based on timeframe.</returns>
    public static int ToNumberOfBudgets(this Timeframe timeframe) => timeframe switch
    {
        Timeframe.PastThreeMonths => 3,
        Timeframe.PastSixMonths => 6,
        Timeframe.PastNineMonths => 9,
        Timeframe.PastTwelveMonths => 12,
        Timeframe.YearToDate => DateTime.Today.Month,
        _ => 12
    };
}
