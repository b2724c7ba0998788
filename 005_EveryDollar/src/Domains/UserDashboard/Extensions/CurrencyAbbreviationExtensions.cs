namespace EveryDollar.Domains.UserDashboard.Extensions;

/// <summary>
/// Short amounts for the favourite tiles: thousands as "K", millions as "M"; only a negative
/// amount carries a sign.
/// </summary>
public static class CurrencyAbbreviationExtensions
{
    private static readonly CultureInfo UsCulture = CultureInfo.GetCultureInfo("en-US");

    /// <summary>
    /// -12.5 reads "-$13", 1250 reads "$1.25K".
    /// </summary>
    public static string AbbreviateCurrencyNegativeSignedWithoutCents(this decimal amount) =>
        (amount < 0 ? "-" : string.Empty) + "$" + Abbreviate(Math.Round(Math.Abs(amount), MidpointRounding.AwayFromZero), "0");

    /// <summary>
    /// -12.5 reads "-$12.50", 1250 reads "$1.25K".
    /// </summary>
    public static string AbbreviateCurrencyNegativeSignedWithCents(this decimal amount) =>
        (amount < 0 ? "-" : string.Empty) + "$" + Abbreviate(Math.Abs(amount), "0.00");

    private static string Abbreviate(decimal value, string format) =>
        value >= 1_000_000m ? (Math.Floor(value / 10_000m) / 100m).ToString("0.##", UsCulture) + "M"
        : value >= 1_000m ? (Math.Floor(value / 10m) / 100m).ToString("0.##", UsCulture) + "K"
        : value.ToString(format, UsCulture);
}
