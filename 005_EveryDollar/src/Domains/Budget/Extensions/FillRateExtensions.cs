/*
 * Converts fill rates between domain FillRate lists and budget client FillRateContract lists, and
 * splits a fill amount evenly across dates. A weekly schedule travels as a single weekday number
 * and is expanded back into every matching weekday of the month with an even split. A monthly
 * schedule carries a day of the month and an amount for each rate. The weekly path of ToModel
 * depends on Dates.GetAllDayOfWeekInMonth and BuildEvenFillRates.
 */
using EveryDollar.Common;
using BudgetContracts = Lorrivik.SelsaRa.Budget.Client.Contracts;
using EveryDollar.Domains.Budget.Models.BudgetItems;

namespace EveryDollar.Domains.Budget.Extensions;

public static class FillRateExtensions
{
	private const string Monthly = "Monthly";
	private const string Weekly = "Weekly";

	public static List<BudgetContracts.FillSchedule.FillRateContract> ToContract(
		this IReadOnlyList<FillRate> fillRates,
		FillScheduleInterval interval) =>
		interval == FillScheduleInterval.DayOfWeek
			? new List<BudgetContracts.FillSchedule.FillRateContract>
				{
                    new BudgetContracts.FillSchedule.FillRateContract
                    {
                        // Only the first rate's weekday is sent, with no amount. Sunday becomes 7
                        // because DayOfWeek numbers it 0, so Monday through Sunday are 1 to 7. An
                        // empty list throws here.
                        Value = fillRates[0].Date.DayOfWeek == DayOfWeek.Sunday
                            ? 7
                            : (int)fillRates[0].Date.DayOfWeek
                    }
                }
			: fillRates.Select(
				fillRate => new BudgetContracts.FillSchedule.FillRateContract
				{
					Value = fillRate.Date.Day,
					Amount = fillRate.Amount
				}).ToList();

	public static List<FillRate> ToModel(
		this IReadOnlyList<BudgetContracts.FillSchedule.FillRateContract> fillRates,
		string interval,
		DateTime monthDate,
		decimal fillAmount)
	{
		if (interval == "DAY_OF_WEEK")
		{
			// Reverses the weekday encoding, turning 7 back into Sunday (0). The stored amounts
			// are ignored and fillAmount is split again.
			var dayOfWeek = (DayOfWeek)(fillRates[0].Value == 7 ? 0 : fillRates[0].Value);
			return Dates
				.GetAllDayOfWeekInMonth(monthDate, dayOfWeek)
				.BuildEvenFillRates(fillAmount);
		}

		// Days past the end of the month are clamped, so a stored day 31 in a 30-day month becomes
		// day 30, and a missing amount becomes 0.
		var daysInMonth = DateTime.DaysInMonth(monthDate.Year, monthDate.Month);
		return fillRates
			.Select(fillRate => new FillRate
			{
				Date = new DateTime(
					monthDate.Year,
					monthDate.Month,
					fillRate.Value > daysInMonth ? daysInMonth : fillRate.Value),
				Amount = fillRate.Amount ?? 0
			})
			.ToList();
	}

	/// <summary>
	/// Keeps the dates of the existing rates and splits fillAmount across them again, discarding
	/// the old amounts.
	/// </summary>
	public static List<FillRate> BuildEvenFillRates(this IEnumerable<FillRate> fillRates, decimal fillAmount) =>
		BuildEvenFillRates(fillRates.Select(fr => fr.Date), fillAmount);

	public static List<FillRate> BuildEvenFillRates(this IEnumerable<DateTime> dates, decimal fillAmount)
	{
		var list = new List<FillRate>();
		var datesList = dates.ToList();
		// Returning early here avoids dividing by a count of zero below.
		if (datesList.Count == 0)
		{
			return list;
		}

		var sign = fillAmount < 0 ? -1 : 1;
		var fill = Math.Abs(fillAmount);
		// The split is done on the absolute value in whole cents and the sign is reapplied
		// afterwards, so negative amounts round the same way. For 100 over 3 dates: evenSplit is
		// 33.33 and remainder is 0.01.
		var evenSplitAmount = Math.Floor(fill * 100 / datesList.Count) / 100;
		var isEvenSplit = fill % datesList.Count == 0;
		var remainder = fill - evenSplitAmount * datesList.Count;

		return datesList.Select(
				date =>
				{
					var amount = evenSplitAmount;
					// Leftover cents are handed out one each to the earliest dates, since ToList
					// runs the lambda once in order. For 100 over 3 this gives 33.34, 33.33,
					// 33.33.
					if (!isEvenSplit && remainder != 0)
					{
						amount += 0.01m;
						remainder -= 0.01m;
					}

					return new FillRate
					{
						Date = date,
						Amount = sign * amount
					};
				})
			.ToList();
	}

	/// <summary>
	/// Compares calendar dates only, dropping the time of day, and ignores order. Duplicates still
	/// count, so two rates on the 1st do not match a single 1st.
	/// </summary>
	public static bool IsSameAsDates(this IEnumerable<FillRate> fillRates, IEnumerable<DateTime> otherDates) =>
		fillRates.Select(fillRate => fillRate.Date.Date)
			 .OrderBy(d => d)
			 .SequenceEqual(otherDates.Select(d => d.Date).OrderBy(d => d));

	/// <summary>
	/// DayOfMonth with 0 or 1 dates reads Monthly. A larger count fills countFormat's {0}, so a
	/// format such as "{0} times" with 3 dates gives "3 times". DayOfWeek always reads Weekly, and
	/// any other value throws.
	/// </summary>
	public static string ToIntervalText(this FillScheduleInterval interval, int dateCount, string countFormat) =>
		interval switch
		{
			FillScheduleInterval.DayOfMonth => dateCount switch
			{
				0 => Monthly,
				1 => Monthly,
				_ => string.Format(countFormat, dateCount)
			},
			FillScheduleInterval.DayOfWeek => Weekly,
			_ => throw new ArgumentOutOfRangeException(nameof(interval), interval, "The interval provided is not supported.")
		};
}
