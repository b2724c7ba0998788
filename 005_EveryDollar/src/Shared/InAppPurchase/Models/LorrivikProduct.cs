/*
 * Products a subscription can be for, with fixed values; Unknown is 2, so default(LorrivikProduct)
 * is EveryDollar, not Unknown.
 */
namespace EveryDollar.Shared.InAppPurchase.Models;

public enum LorrivikProduct
{
    EveryDollar = 0,

    LorrivikPlus = 1,

    Unknown = 2,
}
