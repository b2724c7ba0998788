/*
 * Lists five modes for formatting currency amounts, such as absolute-value and whole-dollar
 * variants.
 */
namespace EveryDollar.Common;

public enum CurrencyConverterMode
{
    Standard,
    AbsoluteValue,
    PositiveAndNegative,
    WholeDollar,
    WholeDollarAbsoluteValue
}
