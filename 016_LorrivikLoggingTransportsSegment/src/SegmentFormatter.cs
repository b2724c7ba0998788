/*
 * Turns analytics log entries into Segment JSON by writing text into pooled StringBuilders. Format
 * renders one entry as an object. BuildBatch wraps already-formatted entries in a batch envelope
 * with sentAt, an optional context and optional integrations. Each Add helper writes one key and a
 * trailing comma, and the caller drops the last comma before closing the brace. TextTransform
 * supplies the key and name casing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Microsoft.Extensions.ObjectPool;
using Lorrivik.Logging.Core;
using Lorrivik.Logging.Core.Internal;

namespace Lorrivik.Logging.Transports.Segment;

public class SegmentFormatter: ILogFormatter
{
    readonly ObjectPool<StringBuilder> stringBuilderPool = new DefaultObjectPoolProvider().CreateStringBuilderPool(2, 10);
    readonly string channel;
    readonly SegmentBatchContextProvider batchContextProvider;
    readonly SegmentBatchIntegrationsProvider integrationsProvider;
    readonly TimeProvider timeProvider;

    public SegmentFormatter(
        SegmentChannel channel,
        SegmentBatchContextProvider batchContextProvider = null,
        SegmentBatchIntegrationsProvider integrationsProvider = null): this(channel, batchContextProvider, integrationsProvider, TimeProvider.System)
    {
    }

    internal SegmentFormatter(
        SegmentChannel channel,
        SegmentBatchContextProvider batchContextProvider,
        SegmentBatchIntegrationsProvider integrationsProvider, TimeProvider timeProvider)
    {
        // Enum names become lowercase channel values, for example Mobile gives "mobile".
        this.channel = channel.ToString().ToLower();
        this.batchContextProvider = batchContextProvider;
        this.integrationsProvider = integrationsProvider;
        this.timeProvider = timeProvider;
    }

    /// <summary>
    /// Returns null for any entry that is not an AnalyticsLogEntry. A missing anonymous ID, or a
    /// Track entry without an event name, throws instead.
    /// </summary>
    public string Format(LogEntry log)
    {
        if (log is not AnalyticsLogEntry analyticsLog)
        {
            return null;
        }
        
        var sb = stringBuilderPool.Get();
        try
        {
            sb.Append('{');
            AddAnonymousId(sb, analyticsLog.AnonymousId);
            AddUserId(sb, analyticsLog.UserId);

            // Only Track gets "event" and only Screen gets "name". Matching is case-sensitive, so
            // other types such as Identify get neither key.
            switch (log.EventType)
            {
                case "Track":
                    AddEventName(sb, analyticsLog.EventName);
                    break;
                case "Screen":
                    AddScreenName(sb, analyticsLog.EventName);
                    break;
            }
            
            AddMessageId(sb, log.MessageId);
            AddTimestamp(sb, log.Timestamp);
            AddType(sb, log.EventType);
            AddChannel(sb);
            
            AddProperties(sb, analyticsLog);
            AddContext(sb, analyticsLog.Context);

            // AddType and AddChannel always end with a comma, so this removes it before the
            // closing brace.
            if (sb[^1] == ',')
            {
                sb.Length--;
            }
            sb.Append('}');
            return sb.ToString();
        }
        finally
        {
            // Runs in finally so the builder goes back to the pool even when a helper throws.
            stringBuilderPool.Return(sb);
        }
    }

    /// <summary>
    /// Expects each string to be an object produced by Format and joins them without re-checking
    /// them.
    /// </summary>
    public string BuildBatch(IEnumerable<string> logs)
    {
        var sb = stringBuilderPool.Get();
        try
        {
            sb.Append("{\"batch\":[");
            foreach (var log in logs)
            {
                sb.Append(log + ",");
            }
            // Ten is the length of the opening text written above, so this means no entry was
            // appended.
            if (sb.Length == 10) { throw new InvalidOperationException("no logs to format"); }
            
            // Drop the trailing comma
            sb.Length--;
            sb.Append("],");
            AddSentAt(sb);
            
            AddContext(sb, batchContextProvider?.Invoke());
            AddIntegrations(sb, integrationsProvider?.Invoke());

            // Drop the trailing comma
            if (sb[^1] == ',')
            {
                sb.Length--;
            }
            sb.Append('}');
            return sb.ToString();
        }
        finally
        {
            stringBuilderPool.Return(sb);
        }
    }

    static void AddType(StringBuilder sb, string type)
    {
        sb.Append("\"type\":\"");
        // Lowercased to match Segment's type names, for example "Track" becomes "track".
        sb.Append(type.ToLower());
        sb.Append("\",");
    }

    static void AddUserId(StringBuilder sb, string userId)
    {
        if (String.IsNullOrEmpty(userId))
        {
            return;
        }
        sb.Append("\"userId\":\"");
        AppendEscaped(sb, userId);
        sb.Append("\",");
    }

    static void AppendEscaped(StringBuilder sb, string value)
    {
        foreach (var c in value ?? String.Empty)
        {
            if (c == '"' || c == '\\') sb.Append('\\').Append(c);
            else if (c < ' ') sb.Append("\\u").Append(((int)c).ToString("x4"));
            else sb.Append(c);
        }
    }

    static void AddAnonymousId(StringBuilder sb, string anonymousId)
    {
        ArgumentException.ThrowIfNullOrEmpty(anonymousId, nameof(anonymousId));
        sb.Append("\"anonymousId\":\"");
        AppendEscaped(sb, anonymousId);
        sb.Append("\",");
    }

    static void AddEventName(StringBuilder sb, string eventName)
    {
        ArgumentException.ThrowIfNullOrEmpty(eventName, nameof(eventName));
        sb.Append("\"event\":\"");
        AppendEscaped(sb, eventName.ToSentenceCase());
        sb.Append("\",");
    }

    static void AddScreenName(StringBuilder sb, string screenName)
    {
        sb.Append("\"name\":\"");
        // Unlike AddEventName, a null screen name is allowed and yields an empty "name".
        AppendEscaped(sb, screenName?.ToSentenceCase());
        sb.Append("\",");
    }

    static void AddMessageId(StringBuilder sb, Guid messageId)
    {
        sb.Append("\"messageId\":\"");
        sb.Append(messageId);
        sb.Append("\",");
    }

    void AddSentAt(StringBuilder sb)
    {
        sb.Append("\"sentAt\":\"");
        // GetUtcNow is read at batch build time, so sentAt marks when the batch was built, not
        // when its entries were logged.
        sb.Append(timeProvider.GetUtcNow().ToString("yyyy-MM-ddTHH:mm:ss.fffZ"));
        sb.Append("\",");
    }

    void AddChannel(StringBuilder sb)
    {
        sb.Append("\"channel\":\"");
        sb.Append(channel);
        sb.Append("\",");
    }

    static void AddTimestamp(StringBuilder sb, DateTime utcTimestamp)
    {
        sb.Append("\"timestamp\":\"");
        // The Z is written literally and no conversion is done, so the value must already be in
        // UTC.
        sb.Append(utcTimestamp.ToString("yyyy-MM-ddTHH:mm:ss.fffZ"));
        sb.Append("\",");
    }

    static void AddProperties(StringBuilder sb, AnalyticsLogEntry log)
    {
        // With no properties the key is left out entirely rather than written as an empty object.
        if (log.Properties.Count == 0)
        {
            return;
        }
        
        sb.Append('"');
        // Compares to "identify" ignoring case, so "Identify" and "identify" both use traits.
        sb.Append(String.Equals(log.EventType, "identify", StringComparison.OrdinalIgnoreCase)? "traits": "properties");
        sb.Append("\":");
        // Keys are snake-cased, so "firstName" is written as "first_name".
        sb.Append(log.Properties.GetPropertiesString(s => s.ToSnakeCase()));
        sb.Append(',');
    }
    
    static void AddContext(StringBuilder sb, IEnumerable<KeyValuePair<string, object>> context)
    {
        // A null context, including a provider that returns null, leaves the key out.
        if (context == null)
        {
            return;
        }
        
        sb.Append("\"context\":");
        sb.Append(context.GetPropertiesString());
        sb.Append(',');
    }
    
    static void AddIntegrations(StringBuilder sb, IEnumerable<KeyValuePair<string, object>> integrations)
    {
        if (integrations == null)
        {
            return;
        }
        
        sb.Append("\"integrations\":");
        sb.Append(integrations.GetPropertiesString());
        sb.Append(',');
    }
}

/// <summary>
/// Case helpers used for property keys and event or screen names, sharing one static pool of
/// builders.
/// </summary>
static class TextTransform
{
    static readonly ObjectPool<StringBuilder> StringBuilderPool = new DefaultObjectPoolProvider().CreateStringBuilderPool(1, 100);

    public static string ToSnakeCase(this string str)
    {
        if (String.IsNullOrEmpty(str))
        {
            return String.Empty;
        }
        var sb = StringBuilderPool.Get();
        try
        {
            sb.Append(Char.ToLower(str[0]));
            for (int i = 1; i < str.Length; i++)
            {
                var c = str[i];
                // No underscore is added when one already precedes the capital, so "User_Name"
                // gives "user_name", not "user__name".
                if (Char.IsUpper(c) && str[i-1] != '_')
                {
                    sb.Append('_');
                }
                sb.Append(Char.ToLower(c));
            }
            return sb.ToString();
        }
        finally
        {
            StringBuilderPool.Return(sb);
        }
    }

    public static string ToSentenceCase(this string str)
    {
        bool CheckCharacter(char character, int index)
        {
            // Splits before a capital unless a space already precedes it.
            return Char.IsUpper(character) && str[index-1] != ' ';
        }

        bool CheckDigit(char character, int index)
        {
            // Splits only at the first digit of a run, so "level10Reached" gives "Level 10
            // Reached".
            return Char.IsDigit(character) && !Char.IsDigit(str[index-1]);
        }
        
        if (String.IsNullOrEmpty(str))
        {
            return String.Empty;
        }
        var sb = StringBuilderPool.Get();
        try
        {
            sb.Append(Char.ToUpper(str[0]));
            for (int i = 1; i < str.Length; i++)
            {
                var c = str[i];
                if (CheckCharacter(c, i) || CheckDigit(c, i))
                {
                    sb.Append(' ');
                }
                sb.Append(c);
            }
            return sb.ToString();
        }
        finally
        {
            StringBuilderPool.Return(sb);
        }
    }
}
