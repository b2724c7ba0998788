/*
 * Whether a fill schedule repeats by day of month or by day of week.
 */
namespace EveryDollar.Domains.Budget.Models.BudgetItems;

public enum FillScheduleInterval
{
    DayOfMonth,
    DayOfWeek,
}
