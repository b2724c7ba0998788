/*
 * Change-notifying model holding one purchase option, with an asynchronous load and a buy method
 * that takes no arguments.
 */
using System.ComponentModel;

namespace EveryDollar.Shared.User.Models.Purchase;

public interface ILorrivikPlusPurchaseModel : INotifyPropertyChanged
{
    PurchaseOption PurchaseOptionModel { get; }

    Task LoadAsync(CancellationToken cancellationToken = default);
    Task BuyPurchaseOptionAsync();
}
