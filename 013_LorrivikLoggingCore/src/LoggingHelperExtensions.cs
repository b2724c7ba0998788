/*
 * Turns event property getters into key/value pairs and serializes those pairs as JSON object
 * text. GetEventProperties runs each getter and drops null and empty-string values.
 * GetPropertiesString then writes the remaining pairs through FormatJsonValue, which recurses into
 * nested dictionaries, tuple sequences, log providers and collections, the last by way of
 * FormatJsonList. Both string-building methods borrow StringBuilders from one shared static pool
 * and hand them back in finally blocks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

using Microsoft.Extensions.ObjectPool;

namespace Lorrivik.Logging.Core;

internal static class LoggingHelperExtensions
{
    internal static string GetPropertiesString(this IEnumerable<(string Key, object Value)> properties, Func<string, string> propertyNameTransform = null)
    {
        // A null sequence yields an empty string, not "{}"; the KeyValuePair overload behaves the
        // same way.
        if (properties is null)
        {
            return string.Empty;
        }

        propertyNameTransform ??= DefaultPropertyNameTransform;

        // The builder belongs to the shared pool, so ToString must run before the finally block
        // returns it.
        StringBuilder builder = StringBuilderPool.Get();
        try
        {
            // The properties string will be valid JSON only if the property values are formatted properly so use FormatJsonValue().
            builder.Append('{');
            // Pairs with null values are left out entirely rather than written as null.
            foreach ((string key, object value) in properties.Where(kvp => kvp.Value != null))
            {
                builder.Append('\"');
                builder.Append(EscapeJsonString(propertyNameTransform(key)));
                builder.Append("\":");
                builder.Append(FormatJsonValue(value, propertyNameTransform));
                builder.Append(',');
            }

            // Every pair is followed by a comma, so the last one is trimmed before closing. For
            // example, (a, 1) and (b, true) build {"a":1,"b":true, which becomes {"a":1,"b":true};
            // with no pairs the result is "{}".
            return builder.ToString().TrimEnd(',') + '}';
        }
        finally
        {
            StringBuilderPool.Return(builder);
        }
    }

    /// <summary>
    /// Adapts KeyValuePair sequences such as dictionaries to the tuple overload.
    /// </summary>
    internal static string GetPropertiesString(this IEnumerable<KeyValuePair<string, object>> properties, Func<string, string> propertyNameTransform = null) =>
        properties != null
            ? properties.Select(kvp => (kvp.Key, kvp.Value)).GetPropertiesString(propertyNameTransform)
            : string.Empty;

    /// <summary>
    /// Getters run lazily, only as the result is enumerated, and run again on each further
    /// enumeration.
    /// </summary>
    internal static IEnumerable<(string Key, object Value)> GetEventProperties(this IEnumerable<(string, Func<object>)> properties)
    {
        if (properties is null)
        {
            yield break;
        }

        foreach ((string key, Func<object> getter) in properties)
        {
            object value = getter();
            // Only null and the exact empty string are dropped; whitespace strings, zero and false
            // pass through.
            if (value != null && value as string != "")
            {
                yield return (key, value);
            }
        }
    }

    /// <summary>
    /// New builders start with capacity 2, and a returned builder whose capacity has grown past 20
    /// is not kept for reuse.
    /// </summary>
    private static readonly ObjectPool<StringBuilder> StringBuilderPool = new DefaultObjectPoolProvider().CreateStringBuilderPool(2, 20);
    private static string DefaultPropertyNameTransform(string propertyName) => propertyName;

    /// <summary>
    /// Booleans become lowercase true or false, and a DateTime gains a trailing Z only when its
    /// Kind is Utc.
    /// </summary>
    private static string FormatJsonValue(this object value, Func<string, string> propertyNameTransform)
    {
        // Case order matters: dictionaries and tuple sequences must match before ICollection so
        // they become objects, not arrays. Strings fall to the default and are quoted with JSON
        // escaping. Example: 1.5 becomes "1.5", 2.0 becomes "2.0".
        return value switch
        {
            int @int => @int.ToString(),
            float @float => @float.ToString("0.0#########", CultureInfo.InvariantCulture),
            double @double => @double.ToString("0.0#########", CultureInfo.InvariantCulture),
            decimal @decimal => @decimal.ToString("0.0#########", CultureInfo.InvariantCulture),
            bool @bool => @bool.ToString().ToLower(),
            DateTime dt =>
                dt.Kind == DateTimeKind.Utc ? "\"" + dt.ToString("yyyy-MM-ddTHH:mm:ss.fffZ") + "\"" :
                "\"" + dt.ToString("yyyy-MM-ddTHH:mm:ss.fff") + "\"",
            TimeSpan ts => "\"" + ts.ToString("c") + "\"",
            IEnumerable<KeyValuePair<string, object>> kvp => kvp.GetPropertiesString(propertyNameTransform),
            IEnumerable<(string, object)> obj => obj.GetPropertiesString(propertyNameTransform),
            ILogProvider le => le.GetEventProperties().GetPropertiesString(propertyNameTransform),
            ICollection col => FormatJsonList(col, propertyNameTransform),
            null => "null",
            _ => $"\"{EscapeJsonString(value.ToString())}\""
        };
    }

    private static string EscapeJsonString(string text)
    {
        // Null input comes back as an empty string, and empty input is returned unchanged.
        if (string.IsNullOrEmpty(text))
        {
            return text ?? string.Empty;
        }

        StringBuilder escaped = new StringBuilder(text.Length);
        foreach (char c in text)
        {
            switch (c)
            {
                case '"': escaped.Append("\\\""); break;
                case '\\': escaped.Append("\\\\"); break;
                case '\n': escaped.Append("\\n"); break;
                case '\r': escaped.Append("\\r"); break;
                case '\t': escaped.Append("\\t"); break;
                default:
                    if (c < ' ')
                    {
                        escaped.Append("\\u").Append(((int)c).ToString("x4", CultureInfo.InvariantCulture));
                    }
                    else
                    {
                        escaped.Append(c);
                    }
                    break;
            }
        }

        return escaped.ToString();
    }

    private static string FormatJsonList(IEnumerable values, Func<string, string> propertyNameTransform)
    {
        // Array of JSON strings, but the strings are quoted only where needed.
        StringBuilder builder = StringBuilderPool.Get();
        try
        {
            builder.Append('[');
            foreach (object item in values)
            {
                // Null items are skipped, not written as null, so a list of 1, null, 2 becomes
                // [1,2].
                if (item != null)
                {
                    builder.Append(FormatJsonValue(item, propertyNameTransform));
                    builder.Append(',');
                }
            }

            // An empty collection yields "[]".
            return builder.ToString().TrimEnd(',') + ']';
        }
        finally
        {
            StringBuilderPool.Return(builder);
        }
    }
}
