/*
 * Disposable, change-notifying view model for the upgrade screen that exposes purchase option
 * lists, trial and header display state, and fetch and buy operations.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;

namespace EveryDollar.Shared.User.ViewModels.Purchase;

public interface IUpgradeViewModel: INotifyPropertyChanged, System.IDisposable
{
    List<PurchaseOptionViewModel> PurchaseOptionViewModels { get; }
    List<PurchaseOptionViewModel> PurchaseOptionTestViewModels { get; }
    bool TrialAvailable { get; }
    bool ShowWhatsIncluded { get; }
    string HeaderText { get; }
    public string AccountsCtaText { get; }

    /// <summary>
    /// None of these fetch or buy methods take a cancellation token, unlike the matching
    /// IPurchaseModel methods.
    /// </summary>
    Task FetchPurchaseOptionsAsync();
    Task FetchPurchaseOptionAsync(string productId);
    Task BuyPurchaseOption(PurchaseOptionViewModel purchaseOptionViewModel);
}
