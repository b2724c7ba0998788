/*
 * Splits a planned amount across dates as fill rates, either building new rates or rewriting the
 * amounts of an existing schedule. Both methods give every rate but the last the same amount,
 * rounded down to the cent. The last rate takes whatever remains, so the amounts add up to the
 * signed planned amount. Income rates are positive and all other types are negative.
 */
using EveryDollar.Common;
using EveryDollar.Domains.Budget;
using EveryDollar.Domains.PaycheckPlanning.Models;

namespace EveryDollar.Domains.PaycheckPlanning.Helpers;

public static class PaycheckPlanningHelpers
{
    /// <summary>
    /// Returns an empty list for null or empty dates, with interval left as DayOfMonth. When the
    /// dates are every occurrence of one weekday, it returns a single weekday rate with no amount
    /// instead of a per-day split.
    /// </summary>
    public static List<FillRate> BuildEvenFillRates(List<DateTime> dates, decimal plannedAmount, BudgetItemType type, out FillScheduleInterval interval)
    {
        interval = FillScheduleInterval.DayOfMonth;
        if (dates == null || !dates.Any())
        {
            return new List<FillRate>();
        }

        // if the dates cover every occurrence of one weekday in the month,
        // save a single fill rate for that weekday
        if (Dates.AreDatesAllTheDayOfWeekInMonth(dates))
        {
            interval = FillScheduleInterval.DayOfWeek;
            var date = dates[0];

            // DayOfWeek sun - sat is (0 - 6) but back-end is (1 - 7)
            int dayOfWeek = date.DayOfWeek == DayOfWeek.Sunday ? 7 : (int)date.DayOfWeek;

            return new List<FillRate> { new() { Value = dayOfWeek } };
        }

        // Used as a sign, +1 for income and -1 otherwise, applied after taking the absolute
        // amount.
        var valueOfOnePaymentInCents = type == BudgetItemType.Income ? 1 : -1;

        // E.g. 100 over 3 dates gives floor(3333.33) / 100 = 33.33, so an expense gets -33.33 for
        // each date but the last.
        var evenlySpreadAmount =
            (Math.Floor(Math.Abs(plannedAmount) / dates.Count * 100) / 100)
            * valueOfOnePaymentInCents;

        decimal sumOfFillRatesSoFar = 0;
        var fillRates = new List<FillRate>();

        for (var i = 0; i < dates.Count; i++)
        {
            decimal fillRateForDate;
            // Continuing the example, the last rate is -1 × 100 - (-66.66) = -33.34, which makes
            // the total exactly -100.
            if (i == dates.Count - 1)
            {
                // on the last payment, adjust for the remainder that we lost during the bucketing
                fillRateForDate = ((decimal)valueOfOnePaymentInCents * plannedAmount) - sumOfFillRatesSoFar;
            }
            else
            {
                fillRateForDate = evenlySpreadAmount;
            }

            sumOfFillRatesSoFar += fillRateForDate;

            // Value holds the day of the month, e.g. 15 for the 15th.
            fillRates.Add(new FillRate { Amount = fillRateForDate, Value = dates[i].Day });
        }

        return fillRates;
    }
    
    public static void UpdateEvenFillRates(FillSchedule fillSchedule, decimal plannedAmount, bool isIncome)
    {
        // Weekday schedules and empty schedules are left unchanged.
        if (fillSchedule.Interval == FillScheduleInterval.DayOfWeek || !fillSchedule.Rates.Any()) return;

        var valueOfOnePaymentInCents = isIncome ? 1 : -1;

        var evenlySpreadAmount =
            (Math.Floor(Math.Abs(plannedAmount) / fillSchedule.Rates.Count * 100) / 100)
            * valueOfOnePaymentInCents;

        decimal sumOfFillRatesSoFar = 0;

        for (var i = 0; i < fillSchedule.Rates.Count; i++)
        {
            decimal fillRateForDate;
            if (i == fillSchedule.Rates.Count - 1)
            {
                // on the last payment, adjust for the remainder that we lost during the bucketing
                fillRateForDate = (valueOfOnePaymentInCents * plannedAmount) - sumOfFillRatesSoFar;
            }
            else
            {
                fillRateForDate = evenlySpreadAmount;
            }

            sumOfFillRatesSoFar += fillRateForDate;

            // Only Amount is overwritten; each rate keeps its Value, so its day stays the same.
            fillSchedule.Rates[i].Amount = fillRateForDate;
        }
    }
}
