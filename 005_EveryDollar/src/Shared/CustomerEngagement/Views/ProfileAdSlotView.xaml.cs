/*
 * A card view that takes its view model from the app's service provider at construction. It logs
 * one impression the first time a binding context is present, and sets the card width from the
 * device's screen width. Taps on the call to action go through a generated command to a shared
 * handler along with that view model.
 */
using Lorrivik.LorrivikPlus.Maui.Analytics.Behaviors;
using Microsoft.Maui;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Controls;
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Shared.Controls;
using EveryDollar.Shared.CustomerEngagement.ViewModels;
using Microsoft.Extensions.DependencyInjection;

namespace EveryDollar.Shared.CustomerEngagement.Views;

public partial class ProfileAdSlotView : LorrivikCard
{
    private readonly ProfileAdSlotViewModel viewModel;
    /// <summary>
    /// Makes sure the impression is logged at most once per view instance, however often the
    /// binding context changes.
    /// </summary>
    private bool hasLoggedImpression;
    private const int ProfilePageEdgeMargin = 32;

    public ProfileAdSlotView()
    {
        InitializeComponent();
        BindingContext = viewModel = Startup.ServiceProvider.GetRequiredService<ProfileAdSlotViewModel>();
    }

    public Image Image => CardImage;

    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();

        if (BindingContext is not null && !hasLoggedImpression)
        {
            viewModel.LogImpression();
            hasLoggedImpression = true;
        }

        // Sizing runs only for the expected view model type. Another context type skips it, though
        // it may still have set off the impression above.
        if (BindingContext is ProfileAdSlotViewModel vm)
        {
            var screenWidthPx = DeviceDisplay.MainDisplayInfo.Width;
            var density = DeviceDisplay.MainDisplayInfo.Density;
            var screenWidthDp = screenWidthPx / density;
            // Pixels become device-independent units. For example, 1080 px at density 3 gives 360,
            // and subtracting the 32 margin leaves a 328-wide card.
            var cardWidthDp = screenWidthDp - ProfilePageEdgeMargin;
            vm.UpdateCardDimensions(cardWidthDp);
        }
    }

    /// <summary>
    /// The toolkit generates a command property from this method for the markup to bind to.
    /// </summary>
    [RelayCommand]
    private void OnCtaTapped()
    {
        BrazeCtaHandler.OnBrazeCtaTapped(viewModel);
    }
}
