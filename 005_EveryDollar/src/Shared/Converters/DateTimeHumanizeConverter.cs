/*
 * Turns a DateTime into a localized "time ago" phrase. Convert measures the gap from now or from a
 * DateTime parameter, DefaultHumanize picks a unit and count by fixed thresholds, GetResourceKey
 * names the resource, and Format reads it and inserts the count, throwing if it's missing.
 */
using System.Reflection;
using System.Resources;
using Microsoft.Maui.Controls.Xaml;

namespace EveryDollar.Shared.Converters
{
    public class DateTimeHumanizeConverter : IValueConverter, IMarkupExtension
    {
        private const string Now = "DateHumanize_Now";
        private const string Single = "Single";
        private const string Multiple = "Multiple";
        private const string DateTimeFormat = "DateHumanize_{0}{1}{2}";
        private const string Ago = "Ago";
        /// <summary>
        /// Reads the DateFormats resources embedded in App's assembly, shared by every instance.
        /// </summary>
        private static readonly ResourceManager ResourceManager = new("EveryDollar.Resources.DateFormats.Resources", typeof(App).GetTypeInfo().Assembly);

        private enum TimeUnit
        {
            Millisecond,
            Second,
            Minute,
            Hour,
            Day,
            Month,
            Year
        }

        public object Convert(object? value, Type targetType, object? parameter, CultureInfo? culture)
        {
            // Null yields a fixed English phrase; a non-DateTime value would fail the cast below.
            if (value == null)
            {
                return "awhile ago";
            }

            var at = DateTime.Now;
            var dt = (DateTime)value;

            // A DateTime parameter replaces the current time as the reference point.
            if (parameter is DateTime dateTime)
            {
                at = dateTime;
            }
            
            var ts = at.Subtract(dt);
            // True only when dt is exactly one calendar month before at, e.g. at March 15 and dt
            // February 15.
            var sameMonth = at.Date.AddMonths(-1) == dt.Date;
            var days = Math.Abs((dt.Date - at.Date).Days);

            return DefaultHumanize(ts, sameMonth, days);
        }

        public object ConvertBack(object? value, Type? targetType, object? parameter, CultureInfo? culture)
        {
            throw new NotImplementedException();
        }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            return this;
        }

        private static string GetResourceKey(TimeUnit timeUnit, int count = 1)
        {
            if (count == 0)
            {
                return Now;
            }

            var numberClause = count == 1 ? Single : Multiple;
            var timeUnitClause = timeUnit.ToString();
            
            if (count > 1)
            {
                timeUnitClause += "s";
            }

            // Builds keys such as DateHumanize_SingleDayAgo or DateHumanize_MultipleDaysAgo,
            // adding "s" to the unit for counts above one.
            return string.Format(CultureInfo.InvariantCulture, DateTimeFormat, numberClause, timeUnitClause, Ago);
        }

        private static string FormatDate(TimeUnit unit, int count = 1)
        {
            var resourceKey = GetResourceKey(unit, count);

            return count != 1 ? Format(resourceKey, count) : Format(resourceKey);
        }

        private static string Format(string resourceKey)
        {
            var resource = ResourceManager.GetString(resourceKey);
            return string.IsNullOrEmpty(resource) ? throw new ArgumentException("The resource object with key '" + resourceKey + "' was not found", nameof(resourceKey)) : resource;
        }
        
        private static string Format(string resourceKey, int number)
        {
            var resource = ResourceManager.GetString(resourceKey);
            return string.IsNullOrEmpty(resource) ? throw new ArgumentException("The resource object with key '" + resourceKey + "' was not found", nameof(resourceKey)) : string.Format(CultureInfo.CurrentCulture, resource, number);
        }

        private static string DefaultHumanize(TimeSpan ts, bool sameMonth, int days)
        {
            // A future date makes ts negative, so it also reads as now.
            if (ts.TotalMilliseconds < 500)
            {
                return FormatDate(TimeUnit.Millisecond, 0);
            }

            if (ts.TotalSeconds < 60)
            {
                // ts.Seconds drops fractions, so 0.7 seconds gives count 0 and the now key, while
                // 45.9 seconds gives 45.
                return FormatDate(TimeUnit.Second, ts.Seconds);
            }

            // Just below the next unit rounds down to one of it: 60 to 119 seconds read as one
            // minute, and 60 to 89 minutes as one hour.
            if (ts.TotalSeconds < 120)
            {
                return FormatDate(TimeUnit.Minute, 1);
            }

            if (ts.TotalMinutes < 60)
            {
                return FormatDate(TimeUnit.Minute, ts.Minutes);
            }

            if (ts.TotalMinutes < 90)
            {
                return FormatDate(TimeUnit.Hour, 1);
            }

            if (ts.TotalHours < 24)
            {
                return FormatDate(TimeUnit.Hour, ts.Hours);
            }

            if (ts.TotalHours < 48)
            {
                // Between 24 and 48 hours calendar days are counted, so 22:00 one day to 04:00 two
                // days later, 30 hours, gives 2 days.
                return FormatDate(TimeUnit.Day, days);
            }

            // first 28 days we use days instead of weeks
            if (ts.TotalDays < 28)
            {
                return FormatDate(TimeUnit.Day, ts.Days);
            }

            // if month is different, until exactly 30 days ago, we show days
            var totalDays = ts.TotalDays;
            if (totalDays is >= 28 and < 30)
            {
                // From 28 to under 30 days, exactly one calendar month back shows one month;
                // otherwise days.
                if (sameMonth)
                {
                    return FormatDate(TimeUnit.Month, 1);
                }
                
                return FormatDate(TimeUnit.Day, ts.Days);
            
            }

            if (ts.TotalDays < 345)
            {
                // Months use a 29.5-day average, rounded down: 100 days gives 3, 30 days gives 1.
                var months = System.Convert.ToInt32(Math.Floor(ts.TotalDays / 29.5));
                return FormatDate(TimeUnit.Month, months);
            }

            var years = System.Convert.ToInt32(Math.Floor(ts.TotalDays / 365));
            // 345 to 364 days floor to zero years and become one; 800 days gives 2.
            if (years == 0)
            {
                years = 1;
            }

            return FormatDate(TimeUnit.Year, years);
        }
    }
}
