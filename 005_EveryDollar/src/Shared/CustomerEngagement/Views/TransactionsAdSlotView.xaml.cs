/*
 * Hosts the transactions ad card. It resolves its view model from the service provider and logs
 * one impression once a binding context exists. It sizes the card to the screen width less a fixed
 * edge margin, and it adds bottom spacing only while the ad is visible.
 */
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Devices;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.DependencyInjection;
using EveryDollar.Shared.Controls;
using EveryDollar.Shared.CustomerEngagement.Models;
using EveryDollar.Shared.CustomerEngagement.ViewModels;

namespace EveryDollar.Shared.CustomerEngagement.Views;

public partial class TransactionsAdSlotView : LorrivikCard
{
    private readonly TransactionsAdSlotViewModel viewModel;
    /// <summary>
    /// Stops the impression from being logged again when the binding context is reset.
    /// </summary>
    private bool hasLoggedImpression;
    private const int TransactionsPageEdgeMargin = 32;

    /// <summary>
    /// The TransactionsAd Image.
    /// </summary>
    public Image Image => this.CardImage;

    public TransactionsAdSlotView()
    {
        InitializeComponent();
        BindingContext = this.viewModel = Startup.ServiceProvider.GetRequiredService<TransactionsAdSlotViewModel>();
        UpdateMargin();
    }

    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();
        if (BindingContext != null && !this.hasLoggedImpression)
        {
            this.viewModel.LogImpression();
            this.hasLoggedImpression = true;
        }

        if (this.BindingContext is TransactionsAdSlotViewModel viewModel)
        {
            var displayInfo = DeviceDisplay.MainDisplayInfo;
            // Converts physical pixels to device-independent units. A 1080-pixel display at
            // density 2.75 gives about 392.7, so the target width is about 360.7.
            var screenWidth = displayInfo.Width / displayInfo.Density;
            var targetWidth = screenWidth - TransactionsPageEdgeMargin;
            viewModel.UpdateCardDimensions(targetWidth);

            this.viewModel.PropertyChanged += (_, e) =>
            {
                if (e.PropertyName == nameof(TransactionsAdSlotViewModel.IsVisible))
                {
                    UpdateMargin();
                }
            };
        }
    }

    private void UpdateMargin()
    {
        // A hidden ad takes no spacing, and a visible one gets 16 units below it.
        this.Margin = this.viewModel.IsVisible
            ? new Thickness(0, 0, 0, 16)
            : new Thickness(0);
    }

    [RelayCommand]
    private void OnCtaTapped()
    {
        BrazeCtaHandler.OnBrazeCtaTapped(this.viewModel);
    }
}
