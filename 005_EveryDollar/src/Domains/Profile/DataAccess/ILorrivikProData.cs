/*
 * Supplies pro property records as an array.
 */
namespace EveryDollar.Domains.Profile.DataAccess;

public interface ILorrivikProData
{
    LorrivikProProperties[] LorrivikProProperties { get; }
}
