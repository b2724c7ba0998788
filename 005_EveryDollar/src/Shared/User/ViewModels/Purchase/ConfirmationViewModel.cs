/*
 * Passes trial eligibility, purchase options and the buy action of the purchase model through to
 * the confirmation view, re-raising only the PurchaseOptions change.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Shared.User.Models.Purchase;
using System.ComponentModel;
using EveryDollar.Common;
using Microsoft.Extensions.DependencyInjection;

namespace EveryDollar.Shared.User.ViewModels.Purchase;

public class ConfirmationViewModel : ObservableObject
{
    private readonly IPurchaseModel purchaseModel;

    public ConfirmationViewModel(IPurchaseModel purchaseModel)
    {
        this.purchaseModel = purchaseModel;
        this.purchaseModel.PropertyChanged += OnPurchaseModelPropertyChanged;
    }
    
    /// <summary>
    /// Read from the model on each access; changes to it are not forwarded.
    /// </summary>
    public bool TrialAvailable => this.purchaseModel.IsEligibleForTrial;

    public IEnumerable<PurchaseOption> PurchaseOptions => this.purchaseModel.PurchaseOptions;

    /// <summary>
    /// Runs with CancellationToken.None, so the purchase cannot be cancelled from here; errors from
    /// the model reach the caller.
    /// </summary>
    public async Task BuyPurchaseOptionAsync(PurchaseOption purchaseOption) => await this.purchaseModel.BuyPurchaseOptionAsync(purchaseOption, CancellationToken.None);

    private void OnPurchaseModelPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(purchaseModel.PurchaseOptions))
        {
            OnPropertyChanged(nameof(this.PurchaseOptions));
        }
    }
}
