/*
 * Maps FillScheduleInterval to a display label and to and from the budget client's interval
 * strings. Any value other than DayOfWeek, and any string other than DAY_OF_WEEK, including null,
 * is treated as monthly rather than rejected.
 */
using EveryDollar.Domains.Budget.Models.BudgetItems;

namespace EveryDollar.Domains.Budget.Extensions;

public static class FillScheduleIntervalExtensions
{
	public static string ToDisplayName(this FillScheduleInterval debtType) =>
		debtType == FillScheduleInterval.DayOfWeek
			? "Weekly"
			: "Monthly";

	public static FillScheduleInterval ToModel(this string interval) =>
		interval == "DAY_OF_WEEK"
			? FillScheduleInterval.DayOfWeek
			: FillScheduleInterval.DayOfMonth;

	public static string ToContract(this FillScheduleInterval model) =>
		model == FillScheduleInterval.DayOfWeek
			? "DAY_OF_WEEK"
			: "DAY_OF_MONTH";
}
