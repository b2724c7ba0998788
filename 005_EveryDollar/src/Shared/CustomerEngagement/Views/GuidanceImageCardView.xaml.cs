/*
 * Shows an image content card sized to the screen width and lets the user mark it done. Setting
 * the binding context in the constructor triggers the sizing handler. Tapping close asks for
 * confirmation before recording the dismissal.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using EveryDollar.Shared.CustomerEngagement.Models;
using EveryDollar.Shared.ErrorHandling;
using EveryDollar.Shared.Extensions;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Devices;
using Lorrivik.DesignSystem.Mobile.Extensions;
using Lorrivik.DesignSystem.Mobile.Symbols;
using Lorrivik.Logging.Loggers.Mobile;
using Grid = Microsoft.Maui.Controls.Grid;

namespace EveryDollar.Shared.CustomerEngagement.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class GuidanceImageCardView
{
    private readonly IImageContentCard imageCardModel;

    public GuidanceImageCardView(IImageContentCard imageContentCard)
    {
        InitializeComponent();
        BindingContext = imageCardModel = imageContentCard;
    }
    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();

        if (BindingContext is IImageContentCard imageCardModel)
        {
            // Converts the pixel width to device-independent units, then subtracts 32; e.g. 1080
            // px at density 2.625 gives about 411, so about 379.
            var width = DeviceDisplay.MainDisplayInfo.Width / DeviceDisplay.MainDisplayInfo.Density - 32;
            // Treats the aspect ratio as width over height: 379 at 1.5 gives about 253.
            var height = width / imageCardModel.ImageAspectRatio; 
            // Queues the size change on the view's dispatcher.
            Dispatcher.Dispatch(() =>
            {
                CardImage.WidthRequest = width;
                CardImage.HeightRequest = height;
            });
        }
    }

    private async void OnCloseTapped(object? sender, EventArgs? e)
    {
        var displayAlert = await Microsoft.Maui.Controls.Application.Current.MainPage!.DisplayAlert(
            AlertMessage.MarkTaskAsDone, "Mark as Done", "Cancel");

        // Cancel returns false, so nothing is recorded.
        if (!displayAlert)
        {
            return;
        }

        // An exception escaping this async void handler would not reach any caller, so it is
        // logged here instead.
        try
        {
            imageCardModel.LogDismissed();
        }
        catch (Exception ex)
        {
            ex.LogException();
        }
    }
}
