/*
 * Drives the upgrade screen from the shared purchase model. Fetching the default options shows the
 * what's-included section, while fetching a single product hides it. When the model reports new
 * PurchaseOptions, two separate lists of option view models are rebuilt and the header text is
 * re-raised. Changes to trial eligibility are forwarded together with the call-to-action text.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Shared.User.Models.Purchase;
using System.ComponentModel;
using EveryDollar.Common;
using Microsoft.Extensions.DependencyInjection;

namespace EveryDollar.Shared.User.ViewModels.Purchase;

public class UpgradeViewModel : ObservableObject, IUpgradeViewModel, IDisposable
{
    private readonly IPurchaseModel purchaseModel;
    private List<PurchaseOptionViewModel> purchaseOptionViewModels = new();
    private List<PurchaseOptionViewModel> purchaseOptionTestViewModel = new();
    private bool showWhatsIncluded;

    public List<PurchaseOptionViewModel> PurchaseOptionViewModels
    {
        get => this.purchaseOptionViewModels;
        private set => this.SetProperty(ref this.purchaseOptionViewModels, value);
    }

    public List<PurchaseOptionViewModel> PurchaseOptionTestViewModels
    {
        get => this.purchaseOptionTestViewModel;
        private set => this.SetProperty(ref this.purchaseOptionTestViewModel, value);
    }

    public bool TrialAvailable => this.purchaseModel.IsEligibleForTrial;

    public bool ShowWhatsIncluded
    {
        get => this.showWhatsIncluded;
        private set => this.SetProperty(ref this.showWhatsIncluded, value);
    }

    public string HeaderText
    {
        get
        {
            // Zero or one option both read "Your Plan:"; two or more ask the user to select.
            return this.PurchaseOptionViewModels.Count > 1
                ? "Select Your Plan:"
                : "Your Plan:";
        }
    }

    public string AccountsCtaText => this.TrialAvailable
        ? "Start Your Free Trial"
        : "Upgrade Now";

    public UpgradeViewModel(IPurchaseModel purchaseModel)
    {
        this.purchaseModel = purchaseModel;
        this.purchaseModel.PropertyChanged += this.OnPurchaseOptionsChanged;
    }

    public async Task FetchPurchaseOptionsAsync()
    {
        await purchaseModel.FetchDefaultPurchaseOptionsAsync(CancellationToken.None);
        // Set after the await, so if the fetch throws the flag keeps its old value.
        this.ShowWhatsIncluded = true;
    }

    public async Task FetchPurchaseOptionAsync(string productId)
    {
        await purchaseModel.FetchPurchaseOptionAsync(productId, CancellationToken.None);
        this.ShowWhatsIncluded = false;
    }

    public async Task BuyPurchaseOption(PurchaseOptionViewModel purchaseOptionViewModel) =>
        await this.purchaseModel.BuyPurchaseOptionAsync(purchaseOptionViewModel.PurchaseOption, CancellationToken.None);

    public void Dispose()
    {
        this.purchaseModel.PropertyChanged -= this.OnPurchaseOptionsChanged;
        GC.SuppressFinalize(this);
    }

    private void OnPurchaseOptionsChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(this.purchaseModel.IsEligibleForTrial))
        {
            // AccountsCtaText depends on TrialAvailable, so both are re-raised; option view models
            // already built keep the trial flag they were made with until PurchaseOptions changes
            // again.
            this.OnPropertyChanged(nameof(this.TrialAvailable));
            this.OnPropertyChanged(nameof(this.AccountsCtaText));
            return;
        }

        if (e.PropertyName == nameof(this.purchaseModel.PurchaseOptions))
        {
            // The trial flag is read now and fixed into each option view model. Both lists get
            // their own instances from separate Select calls, and each new list raises its change
            // event.
            this.PurchaseOptionViewModels = this.purchaseModel.PurchaseOptions
                .Select(o => new PurchaseOptionViewModel(o, this.TrialAvailable))
                .ToList();
            this.PurchaseOptionTestViewModels = this.purchaseModel.PurchaseOptions
                .Select(o => new PurchaseOptionViewModel(o, this.TrialAvailable))
                .ToList();

            this.OnPropertyChanged(nameof(this.HeaderText));
        }
    }
}
