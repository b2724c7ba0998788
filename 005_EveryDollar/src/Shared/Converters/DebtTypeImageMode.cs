/*
 * Image display modes for debt types; only a gray background mode exists.
 */
namespace EveryDollar.Shared.Converters;

public enum DebtTypeImageMode
{
    GrayBackGround
}
