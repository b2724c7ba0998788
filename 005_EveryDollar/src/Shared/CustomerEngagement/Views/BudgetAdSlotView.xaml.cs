/*
 * Shows the budget-screen ad card. It resolves its own view model from the service provider, logs
 * one impression, sizes the card to the screen width, and drops its bottom margin while the card
 * is hidden.
 */
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.DependencyInjection;
using EveryDollar.Shared.CustomerEngagement.ViewModels;
using EveryDollar.Shared.Controls;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;

namespace EveryDollar.Shared.CustomerEngagement.Views;

public partial class BudgetAdSlotView : LorrivikCard
{
    private const int BudgetListEdgeMargin = 16 * 2;
    private readonly BudgetAdSlotViewModel viewModel;
    private bool hasLoggedImpression;

    public BudgetAdSlotView()
    {
        InitializeComponent();
        // The field is assigned before BindingContext, so the binding-context handler that fires
        // here can already use it.
        BindingContext = viewModel = Startup.ServiceProvider.GetRequiredService<BudgetAdSlotViewModel>();
        UpdateMargin();
    }

    public Image Image => CardImage;

    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();

        // The flag keeps later binding-context changes from logging a second impression for this
        // view.
        if (BindingContext != null && !hasLoggedImpression)
        {
            this.viewModel.LogImpression();
            hasLoggedImpression = true;
        }

        if (BindingContext is BudgetAdSlotViewModel viewModel)
        {
            // Width in device-independent units: for example, 1080 pixels at density 2.75 is about
            // 392.7, and subtracting 32 gives a card width of about 360.7.
            var screenWidthDp = DeviceDisplay.MainDisplayInfo.Width / DeviceDisplay.MainDisplayInfo.Density;
            var widthRequest = screenWidthDp - BudgetListEdgeMargin;
            viewModel.UpdateCardDimensions(widthRequest);

            this.viewModel.PropertyChanged += (_, e) =>
            {
                if (e.PropertyName == nameof(this.viewModel.IsVisible))
                {
                    UpdateMargin();
                }
            };
        }
    }

    private void UpdateMargin()
    {
        Margin = this.viewModel.IsVisible
            ? new Thickness(0, 0, 0, 16)
            : new Thickness(0);
    }

    [RelayCommand]
    private void OnCtaTapped() => viewModel.OnBrazeCtaTapped();
}
