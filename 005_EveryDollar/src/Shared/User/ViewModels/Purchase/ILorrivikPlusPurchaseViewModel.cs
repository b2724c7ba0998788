/*
 * Disposable, change-notifying view model for a single purchase option that loads, exposes a
 * PurchaseOptionViewModel and trial availability, and buys without arguments.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;

namespace EveryDollar.Shared.User.ViewModels.Purchase;

public interface ILorrivikPlusPurchaseViewModel: IDisposable, INotifyPropertyChanged
{
    Task LoadAsync(CancellationToken cancellationToken = default);
    Task BuyPurchaseOptionAsync();
    PurchaseOptionViewModel PurchaseOptionViewModel { get; }
    bool IsTrialAvailable { get; }
}
