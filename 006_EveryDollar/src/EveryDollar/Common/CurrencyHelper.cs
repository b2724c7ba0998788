/*
 * Converts cents to dollars and reformats user-typed currency text. FormatAsCents treats every
 * digit as part of a cents amount. FormatAsTypingCurrency passes the input through a fixed chain
 * of private string steps to produce a dollar-prefixed, comma-grouped value with at most two
 * decimals; each step returns empty for empty input.
 */
using EveryDollar.Common.Extensions;
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace EveryDollar.Common;

public static class CurrencyHelper
{
    /// <summary>
    /// Represents the number of cents per dollar, used to convert cents to dollars.
    /// </summary>
    private const decimal CentsPerDollar = 100m;

    /// <summary>
    /// Converts a <see cref="long"/> value from cents to dollars.
    /// </summary>
    /// <param name="initialValue">The initial value in cents.</param>
    /// <returns>The value in dollars.</returns>
    public static decimal ConvertCentsToDollars(long initialValue)
    {
        // Decimal division is exact here: 12345 gives 123.45 and -5 gives -0.05.
        return initialValue / CentsPerDollar;
    }

    /// <summary>
    /// Formats currency string input to cents as demanded in business requirements
    /// </summary>
    /// <param name="input">The input string representing the currency.</param>
    /// <returns>The formatted currency string.</returns>
    public static string FormatAsCents(this string input)
    {
        const string zero = AppConstants.ZeroText;

        if (string.IsNullOrEmpty(input)) { return zero; }

        // All other characters, including any decimal point, are discarded, so the last two digits
        // always become cents: "$1,234.5" yields "12345" and then "123.45", and "1.5" yields
        // "0.15".
        var allNumbers = Regex.Matches(input, @"\d+");
        var numbers = string.Join(string.Empty, allNumbers.Select(match => match.Value));
        // Leading zeros are dropped while more than one digit remains, so "005" becomes "5" and
        // "0" stays "0".
        while (numbers.Length > 1 && numbers[0] is '0')
        {
            numbers = numbers.Substring(1);
        }

        // Padding to at least three digits guarantees one dollar digit before the point: "5"
        // becomes "005" and then "0.05", and no digits at all gives "0.00".
        var cents = numbers.Length switch
        {
            0 => "000",
            1 => "00" + numbers,
            2 => "0" + numbers,
            _ => numbers
        };

        var dollars = cents[..^2] + "." + cents[^2..];

        return dollars;
    }

    /// <summary>
    /// Formats currency string input by truncating the cents to two decimal places, per business requirements
    /// </summary>
    public static string FormatAsTypingCurrency(string input)
    {
        if (string.IsNullOrEmpty(input)) { return string.Empty; }

        try
        {
            // The steps run in order: symbols, leading zeros, truncation, commas, then zero
            // padding. "$01,234.567" becomes "01234.567", "1234.567", "1234.56" and "1,234.56",
            // returned as "$1,234.56".
            string currencyStringWithCommas = AddCurrencyCommas(LimitToTwoDecimalPlaces(RemoveLeadingZerosExceptLast(RemoveSymbols(input))));
            var resultString = PadWithZeroIfNecessary(currencyStringWithCommas);
            return "$" + resultString;
        }
        catch (Exception)
        {
            // Any exception from the chain yields an empty string instead of propagating.
            return string.Empty;
        }
    }

    private static string RemoveLeadingZerosExceptLast(string currencyString)
    {
        if (string.IsNullOrEmpty(currencyString))
        {
            return string.Empty;
        }

        var chars = currencyString.ToList();
        // At least one character is kept, so "000" becomes "0"; a zero before a point is also
        // removed, so "0.5" becomes ".5".
        while (chars.Count > 1 && chars[0] is '0')
        {
            chars.RemoveAt(0);
        }

        return new string(chars.ToArray());
    }

    private static string LimitToTwoDecimalPlaces(string currencyString)
    {
        if (string.IsNullOrEmpty(currencyString))
        {
            return string.Empty;
        }

        var indexOfDecimal = currencyString.LastIndexOf('.');
        if (indexOfDecimal == -1)
        {
            return currencyString;
        }

        // Counts characters beyond the hundredths digit: "1234.567" has length 8 and point index
        // 4, giving 7 - 6 = 1 character cut; extra digits are truncated, not rounded.
        var hundrethPlaceAndBeyondExcessCount = (currencyString.Length - 1) - (indexOfDecimal + 2);
        if (hundrethPlaceAndBeyondExcessCount > 0)
        {
            return currencyString[..^hundrethPlaceAndBeyondExcessCount];
        }

        return currencyString;
    }

    private static string AddCurrencyCommas(string currencyString)
    {
        if (string.IsNullOrEmpty(currencyString))
        {
            return string.Empty;
        }

        var indexOfDecimal = currencyString.LastIndexOf('.');
        if (indexOfDecimal == -1)
        {
            indexOfDecimal = currencyString.Length;
        }

        // The integer part is parsed as an int: an empty part, as in ".5", or one beyond int range
        // yields 0 and prints as "0".
        _ = int.TryParse(currencyString[..indexOfDecimal], out var integerPart);
        return integerPart.ToString("N0", AppConstants.CurrencyCultureInfo) + currencyString[indexOfDecimal..];
    }

    private static string RemoveSymbols(string currencyString)
    {
        var sb = new StringBuilder();
        var isDecimalAdded = false;
        // Scans right to left so the first point met is the rightmost one, and only it is kept:
        // "1.2.3" becomes "12.3", and signs or letters are dropped.
        for (var i = currencyString.Length - 1; i >= 0; i--)
        {
            if (char.IsDigit(currencyString[i]))
            {
                sb.Insert(0, currencyString[i]);
            }

            if (currencyString[i] is '.' && !isDecimalAdded)
            {
                sb.Insert(0, currencyString[i]);
                isDecimalAdded = true;
            }
        }

        return sb.ToString();
    }

    private static string PadWithZeroIfNecessary(string currencyString)
    {
        // Prefixes a zero when the text starts with a point, so ".5" becomes "0.5".
        if (currencyString.Length > 0 && currencyString[0] is '.')
        {
            return '0' + currencyString;
        }

        return currencyString;
    }
}
