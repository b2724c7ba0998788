/*
 * Timestamp formats with millisecond precision; the UTC form appends a literal Z.
 */
namespace Lorrivik.Logging.Core.Internal;

internal static class LorrivikLoggerConstants
{
    public const string UtcDateTimeFormat = "yyyy-MM-ddTHH:mm:ss.fffZ";
    public const string DateTimeFormat = "yyyy-MM-ddTHH:mm:ss.fff";
}
