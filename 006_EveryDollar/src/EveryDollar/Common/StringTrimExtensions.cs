namespace EveryDollar.Common;

public static class StringTrimExtensions
{
    /// <summary>
    /// The text without surrounding white space, or null when nothing is left.
    /// </summary>
    public static string? TrimToNull(this string? text)
    {
        var trimmed = text?.Trim();
        return string.IsNullOrEmpty(trimmed) ? null : trimmed;
    }
}
