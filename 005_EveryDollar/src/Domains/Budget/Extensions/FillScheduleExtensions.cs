/*
 * Converts FillSchedule models to and from budget client contracts, and builds a new schedule from
 * chosen dates. The outgoing conversion hands the interval and rates to
 * FillScheduleIntervalExtensions and FillRateExtensions. The incoming conversion needs the budget
 * month and the fill amount to rebuild dated rates.
 */
using BudgetContracts = Lorrivik.SelsaRa.Budget.Client.Contracts;
using EveryDollar.Common;
using EveryDollar.Domains.Budget.Exceptions;
using EveryDollar.Domains.Budget.Models.BudgetItems;

namespace EveryDollar.Domains.Budget.Extensions;

public static class FillScheduleExtensions
{
	public static BudgetContracts.FillSchedule.FillScheduleContract ToContract(
		this FillSchedule model,
		string budgetId,
		long budgetItemId)
	{
		ArgumentNullException.ThrowIfNull(model);
		// Rejected up front because the rate conversion reads the first rate for weekly schedules.
		if (model.FillRates.Count == 0)
		{
			throw new FillScheduleEmptyException(model.Id);
		}

		return new BudgetContracts.FillSchedule.FillScheduleContract
		{
			Id = model.Id,
			BudgetId = budgetId,
			BudgetItemId = budgetItemId,
			Interval = model.Interval.ToContract(),
			Rates = model.FillRates.ToContract(model.Interval)
		};
	}

	public static FillSchedule ToModel(
		this BudgetContracts.FillSchedule.FillScheduleContract contract,
		DateTime budgetMonth,
		decimal fillAmount)
	{
		ArgumentNullException.ThrowIfNull(contract);
		return new FillSchedule
		{
			Id = contract.Id,
			Interval = contract.Interval.ToModel(),
			FillRates = contract.Rates.ToModel(
				contract.Interval,
				budgetMonth,
				fillAmount)
		};
	}

	/// <summary>
	/// Returns DayOfWeek only when Dates.AreDatesAllTheDayOfWeekInMonth accepts the dates, and
	/// DayOfMonth otherwise.
	/// </summary>
	public static FillScheduleInterval GetFillScheduleInterval(this IList<DateTime> dates) =>
		!Dates.AreDatesAllTheDayOfWeekInMonth(dates)
			? FillScheduleInterval.DayOfMonth
			: FillScheduleInterval.DayOfWeek;

	/// <summary>
	/// Uses the same interval test as GetFillScheduleInterval. Id is left unset, and the amounts
	/// come from an even split across the given dates.
	/// </summary>
	public static FillSchedule BuildFillScheduleFromDays(this IList<DateTime> dates, decimal fillAmount) =>
		new()
		{
			Interval = Dates.AreDatesAllTheDayOfWeekInMonth(dates)
				? FillScheduleInterval.DayOfWeek
				: FillScheduleInterval.DayOfMonth,
			FillRates = dates.BuildEvenFillRates(fillAmount)
		};
}
