/*
 * Wraps the Lorrivik Plus purchase model for its screen. LoadAsync and the buy call go straight to
 * the model, and each non-null PurchaseOptionModel the model reports is turned into a new
 * PurchaseOptionViewModel plus a trial flag.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Shared.User.Models.Purchase;
using System.ComponentModel;
using EveryDollar.Common;
using Microsoft.Extensions.DependencyInjection;

namespace EveryDollar.Shared.User.ViewModels.Purchase;

public sealed class LorrivikPlusPurchaseViewModel : ObservableObject, ILorrivikPlusPurchaseViewModel, IDisposable
{
    private readonly ILorrivikPlusPurchaseModel model;
    private PurchaseOptionViewModel? purchaseOptionViewModel;
    private bool isTrialAvailable;

    public LorrivikPlusPurchaseViewModel(ILorrivikPlusPurchaseModel model)
    {
        this.model = model;
        this.model.PropertyChanged += this.OnLorrivikPlusPurchaseModelPropertyChanged;
    }

    private void OnLorrivikPlusPurchaseModelPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // A change to null is ignored, so the previously shown option and trial flag stay in
        // place.
        if (e.PropertyName == nameof(this.model.PurchaseOptionModel) && this.model.PurchaseOptionModel != null)
        {
            // The option view model is always told a trial is available. IsTrialAvailable then
            // decides from the definition: TrialDurationDays 14 gives true and 0 gives false.
            this.PurchaseOptionViewModel = new PurchaseOptionViewModel(this.model.PurchaseOptionModel, true);
            this.IsTrialAvailable = this.PurchaseOptionViewModel.PurchaseOption.Subscription.TrialDurationDays > 0;
        }
    }

    public Task LoadAsync(CancellationToken cancellationToken = default) => this.model.LoadAsync(cancellationToken);
    public async Task BuyPurchaseOptionAsync() => await this.model.BuyPurchaseOptionAsync();

    public PurchaseOptionViewModel? PurchaseOptionViewModel
    {
        get => this.purchaseOptionViewModel;
        private set => this.SetProperty(ref this.purchaseOptionViewModel, value);
    }

    public bool IsTrialAvailable
    {
        get => this.isTrialAvailable;
        private set => this.SetProperty(ref this.isTrialAvailable, value);
    }

    /// <summary>
    /// Removes the handler; until then the model keeps this view model alive and rebuilding its
    /// option.
    /// </summary>
    public void Dispose() => this.model.PropertyChanged -= this.OnLorrivikPlusPurchaseModelPropertyChanged;
}
