namespace Lorrivik.DesignSystem.Mobile.Extensions;

internal static class TokenTables
{
    /// <summary>
    /// Gives each token that has no value in the table the one placeholder value, so that every
    /// token the Symbols declare finds an entry.
    /// </summary>
    internal static Dictionary<TToken, TValue> WithPlaceholder<TToken, TValue>(this Dictionary<TToken, TValue> values, TValue placeholder)
        where TToken : struct, Enum
    {
        foreach (var token in Enum.GetValues<TToken>())
            values.TryAdd(token, placeholder);

        return values;
    }
}
