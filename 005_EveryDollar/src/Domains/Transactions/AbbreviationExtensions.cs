namespace EveryDollar.Domains.Transactions;

/// <summary>
/// Short forms for the coins and the coin count: thousands as "K", millions as "M".
/// </summary>
public static class AbbreviationExtensions
{
    private static readonly CultureInfo UsCulture = CultureInfo.GetCultureInfo("en-US");

    /// <summary>
    /// 7 reads "7", 1250 reads "1.2K"; the sign is dropped.
    /// </summary>
    public static string AbbreviateIntegerUnsigned(this int value) => Abbreviate(Math.Abs(value), "0");

    /// <summary>
    /// -12.5 reads "-$12.50", 1250 reads "+$1.25K"; zero has no sign.
    /// </summary>
    public static string AbbreviateCurrencySignedWithCents(this decimal amount) =>
        (amount > 0 ? "+" : amount < 0 ? "-" : string.Empty) + "$" + Abbreviate(Math.Abs(amount), "0.00");

    private static string Abbreviate(decimal value, string format) =>
        value >= 1_000_000m ? (Math.Floor(value / 10_000m) / 100m).ToString("0.##", UsCulture) + "M"
        : value >= 1_000m ? (Math.Floor(value / 10m) / 100m).ToString("0.##", UsCulture) + "K"
        : value.ToString(format, UsCulture);
}
