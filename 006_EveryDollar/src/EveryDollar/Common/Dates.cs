using System;
using System.Collections.Generic;
using System.Linq;

namespace EveryDollar.Common
{
    /// <summary>
    /// Provides extension methods for working with dates and times, including utilities for calculating the start and end
    /// of a month, formatting day-of-month abbreviations, and comparing collections of dates for uniformity.
    /// </summary>
    /// <remarks>The methods in this class are designed to simplify common date manipulations, such as
    /// retrieving the first or last day of a month, generating readable day-of-month strings, and determining if a
    /// collection of dates is exactly every occurrence of one day of the week within a month.</remarks>
    public static class Dates
    {
        /// <summary>
        /// Returns a new <see cref="DateTime"/> instance representing the first day of the month for the specified
        /// date.
        /// </summary>
        /// <param name="date">The date for which to determine the start of the month. The year and month of this date are used to calculate
        /// the result.</param>
        /// <returns>A <see cref="DateTime"/> representing the first day of the month for the specified date, with the time
        /// component set to midnight.</returns>
        public static DateTime GetStartOfMonth(this DateTime date)
        {
            // The time of day is dropped, and the result's Kind is Unspecified whatever the
            // input's Kind was.
            return new DateTime(date.Year, date.Month, 1);
        }

        /// <summary>
        /// Returns a new <see cref="DateTime"/> instance representing the last day of the month for the specified
        /// date.
        /// </summary>
        /// <remarks>If the <paramref name="date"/> contains a time component, it is ignored in the returned
        /// value.</remarks>
        /// <param name="date">The date for which to determine the end of the month. The day component of this value is ignored.</param>
        /// <returns>A <see cref="DateTime"/> representing the final day of the month for the specified date.</returns>
        public static DateTime GetEndOfMonth(this DateTime date)
        {
            // DaysInMonth accounts for leap years. The result is at midnight, so any time later on
            // that last day compares greater than it.
            var daysInMonth = DateTime.DaysInMonth(date.Year, date.Month);
            return new DateTime(date.Year, date.Month, daysInMonth);
        }

        /// <summary>
        /// Returns a string that represents the day of the month with its English ordinal suffix (e.g., "1st", "2nd",
        /// "3rd", "4th").
        /// </summary>
        /// <param name="date">The date from which to extract the day of the month for the abbreviation.</param>
        /// <returns>A string containing the day of the month followed by its ordinal suffix, such as "21st", "22nd", "23rd", or
        /// "24th".</returns>
        public static string GetDayOfMonthAbbreviation(this DateTime date)
        {
            var day = date.Day;
            // 11, 12 and 13 take "th" even though they end in 1, 2 or 3, so this must run before
            // the last-digit checks. For example, 12 gives "12th" but 22 gives "22nd".
            if (new[] { 11, 12, 13 }.Contains(day)) return $"{day}th";
            if (day % 10 == 1) return $"{day}st";
            if (day % 10 == 2) return $"{day}nd";
            if (date.Day % 10 == 3) return $"{day}rd";
            return $"{day}th";
        }

        /// <summary>
        /// Determines whether the specified dates are exactly all occurrences of the first date's day of the week
        /// within the month that contains the first date.
        /// </summary>
        /// <param name="dates">A list of <see cref="DateTime"/> values to compare. The time components are ignored.</param>
        /// <returns>true if the dates are exactly every occurrence of the first date's day of the week in its month;
        /// otherwise, false. An empty list returns false.</returns>
        public static bool AreDatesAllTheDayOfWeekInMonth(this IList<DateTime> dates)
        {
            // Checked first because indexing the first item of an empty list would throw.
            if (dates.Count == 0)
                return false;

            // Times are dropped so they don't affect the match, and the set folds duplicates, so a
            // list repeating a date still matches. The generated dates are at midnight because
            // they come from the start of the month.
            var inputDates = dates.Select(d => d.Date).ToHashSet();
            // The first item alone picks both the weekday and the month. If any later date falls
            // on another weekday or in another month, the sets differ.
            var firstDateDayOfWeek = dates[0].GetAllDayOfWeekInMonth().ToHashSet();
            return firstDateDayOfWeek.SetEquals(inputDates);
        }

        /// <summary>
        /// Returns a new <see cref="DateTime"/> that corresponds to the specified date's day within the target
        /// month.
        /// </summary>
        /// <remarks>The month and year of the receiving date are not used. If the day does not exist
        /// in the target month, the last day of that month is used instead.</remarks>
        /// <param name="date">The receiving date from which to copy the day component to the target month.</param>
        /// <param name="otherMonth">A <see cref="DateTime"/> value representing the target month and year for conversion. The day component, if
        /// present, is ignored.</param>
        /// <returns>A <see cref="DateTime"/> representing the same day as <paramref name="date"/> in the target month and year
        /// specified by <paramref name="otherMonth"/>. If the day does not exist in the target month, the last day of
        /// that month is returned.</returns>
        public static DateTime ConvertDateIntoOtherMonth(this DateTime date, DateTime otherMonth)
        {
            var daysInOtherMonth = DateTime.DaysInMonth(otherMonth.Year, otherMonth.Month);
            // Days past the end of the target month are clamped. For example, the 31st moved into
            // February 2024 gives the 29th.
            return date.Day <= daysInOtherMonth
                ? new DateTime(otherMonth.Year, otherMonth.Month, date.Day)
                : new DateTime(otherMonth.Year, otherMonth.Month, daysInOtherMonth);
        }

        /// <summary>
        /// Returns an enumerable collection of all occurrences of a specified day of the week within the month
        /// containing the given date.
        /// </summary>
        /// <remarks>All returned dates share the same day of the week and are within the same month
        /// and year as <paramref name="monthDate"/>.</remarks>
        /// <param name="monthDate">A <see cref="DateTime"/> value representing any date within the target month and year. Only the month and year
        /// are used to determine the range of days.</param>
        /// <param name="changeDayOfWeek">An optional <see cref="DayOfWeek"/> value specifying which day of the week to locate in the month. If not
        /// provided, the day of the week from <paramref name="monthDate"/> is used.</param>
        /// <returns>An <see cref="IEnumerable{DateTime}"/> containing all dates in the month that fall on the specified day of
        /// the week.</returns>
        public static IEnumerable<DateTime> GetAllDayOfWeekInMonth(this DateTime monthDate, DayOfWeek? changeDayOfWeek = null)
        {
            var result = new List<DateTime>();
            var targetDayOfWeek = changeDayOfWeek ?? monthDate.DayOfWeek;
            var startOfMonth = monthDate.GetStartOfMonth();
            // Maps the weekday gap into 0..6 days after the 1st. For example, a month starting on
            // Wednesday (3) with target Monday (1) gives -2, plus 7 is 5, so the first Monday is
            // the 6th.
            var firstOccurrenceDelta = (int)targetDayOfWeek - (int)startOfMonth.DayOfWeek;
            var firstOccurrenceDate = startOfMonth.AddDays(firstOccurrenceDelta < 0 ? firstOccurrenceDelta + 7 : firstOccurrenceDelta);

            // Stepping a week at a time ends as soon as the date reaches the next month, so a
            // month always yields four or five dates.
            while (firstOccurrenceDate.Month == monthDate.Month)
            {
                result.Add(firstOccurrenceDate);
                firstOccurrenceDate = firstOccurrenceDate.AddDays(7);
            }

            return result;
        }
        
        /// <summary>
        /// Returns a new <see cref="DateTimeOffset"/> value that is the result of subtracting the specified number of
        /// hours from the current instance.
        /// </summary>
        /// <param name="value">The <see cref="DateTimeOffset"/> value to be modified.</param>
        /// <param name="hours">The number of hours to subtract. Can be a fractional value to subtract partial hours.</param>
        /// <returns>A new <see cref="DateTimeOffset"/> value that is <paramref name="hours"/> earlier than the original value.</returns>
        public static DateTimeOffset SubtractHours(this DateTimeOffset value, double hours)
        {
            // A negative hours value moves the time forward.
            return value.AddHours(-hours);
        }
    }
}
