/*
 * Sends engineering log entries to App Center Analytics as tracked events and ignores every other
 * kind of log entry. Each non-null property value is first turned into a JSON-literal style
 * string, so numbers, booleans, dates and time spans reach the backend in a form it can parse.
 */
using System.Globalization;
using System.Text;
using Microsoft.AppCenter.Analytics;
using Microsoft.Extensions.ObjectPool;
using Lorrivik.Logging.Core.Internal;
using Lorrivik.Logging.Core.Pipeline;

namespace EveryDollar.Shared.Logging;

public class AppCenterTransport : LogTransport
{
    private static readonly ObjectPool<StringBuilder> StringBuilderPool = new DefaultObjectPoolProvider().CreateStringBuilderPool(2, 20);
    public const string UtcDateTimeFormat = "yyyy-MM-ddTHH:mm:ss.fffZ";
    public const string DateTimeFormat = "yyyy-MM-ddTHH:mm:ss.fff";

    protected override void Handle(LogEntry log)
    {
        if (log is not EngineeringLogEntry ele) return;

        // Null values are filtered out before conversion, so the "null" branch of FormatJsonValue
        // is never reached from this call.
        Analytics.TrackEvent(
            ele.EventId, 
            ele.Properties.Where(kvp => kvp.Value != null).ToDictionary(
                kvp => kvp.Key,
                kvp => FormatJsonValue(kvp.Value)
            )
        );
    }

    /// <summary>
    /// Floating types always get at least one decimal place: 2.0 becomes 2.0 and 0.125 becomes
    /// 0.125, both using invariant culture. A bool becomes "true" or "false". A UTC DateTime gets a
    /// trailing Z and other kinds do not. A TimeSpan of 90 minutes becomes "01:30:00", quoted. Any
    /// other type falls through to its ToString wrapped in double quotes.
    /// </summary>
    public static string FormatJsonValue(object value)
    {
        return value switch
        {
            null => "null",
            int _ => value.ToString(),
           
            // These need the 0. in front because they are floating point numbers which can't be parsed by the backend otherwise
            float floatValue => floatValue.ToString("0.0#########", CultureInfo.InvariantCulture), 
            double doubleValue => doubleValue.ToString("0.0#########", CultureInfo.InvariantCulture),
            decimal decimalValue => decimalValue.ToString("0.0#########", CultureInfo.InvariantCulture),
          
            bool boolValue => boolValue.ToString().ToLower(),
            DateTime dateTimeValue when dateTimeValue.Kind == DateTimeKind.Utc => $"\"{dateTimeValue.ToString(UtcDateTimeFormat, CultureInfo.InvariantCulture)}\"",
            DateTime dateTimeValue => $"\"{dateTimeValue.ToString(DateTimeFormat, CultureInfo.InvariantCulture)}\"",
            TimeSpan timespanValue => $"\"{timespanValue.ToString("c")}\"",
            _ => $"\"{value}\""
        };
    }
}
