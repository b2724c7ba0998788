using System.Globalization;

namespace EveryDollar.Common;

/// <summary>
/// Formats amounts as US dollars and percentages, and reads them back from text.
/// </summary>
public static class CurrencyFormattingExtensions
{
    private static readonly CultureInfo UsCulture = CultureInfo.GetCultureInfo("en-US");

    public static string ToCurrencyString(this decimal amount) => amount.ToString("C2", UsCulture);

    public static string ToWholeDollarCurrencyString(this decimal amount) => amount.ToString("C0", UsCulture);

    public static string ToAbsoluteValueCurrencyString(this decimal amount) => Math.Abs(amount).ToCurrencyString();

    public static string ToWholeDollarAbsoluteValueCurrencyString(this decimal amount) => Math.Abs(amount).ToWholeDollarCurrencyString();

    /// <summary>
    /// Signs both ways: "+$5.00", "-$5.00"; zero has no sign.
    /// </summary>
    public static string ToPositiveAndNegativeCurrencyString(this decimal amount) =>
        (amount > 0 ? "+" : string.Empty) + amount.ToCurrencyString();

    /// <summary>
    /// The amount is a percent already: 12.5 reads "12.5%".
    /// </summary>
    public static string ToPercentageString(this decimal percent) => percent.ToString("0.###", UsCulture) + "%";

    /// <summary>
    /// Reads "$1,234.56" or "1234.56"; text that is no amount gives (false, 0).
    /// </summary>
    public static (bool Success, decimal Amount) ToDecimalFromCurrency(this string? text) =>
        decimal.TryParse(text, NumberStyles.Currency, UsCulture, out var amount) ? (true, amount) : (false, 0m);

    /// <summary>
    /// Reads "12.5%" or "12.5"; text that is no number gives null.
    /// </summary>
    public static decimal? ToDecimalFromPercentage(this string text) =>
        decimal.TryParse(text.Trim().TrimEnd('%'), NumberStyles.Number, UsCulture, out var percent) ? percent : null;
}
