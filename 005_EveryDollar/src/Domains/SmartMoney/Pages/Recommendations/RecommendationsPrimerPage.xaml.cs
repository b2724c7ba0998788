/*
 * Resolves its view model from the app's service provider and uses it as the binding context. Each
 * time the page appears, it adjusts spacing for short screens and loads view model data through
 * the shared error handler. When the animation ends, the page waits half a second, then hides the
 * animation and shows the results.
 */
using EveryDollar.Domains.SmartMoney.ViewModels;
using EveryDollar.Shared.ErrorHandling;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;

namespace EveryDollar.Domains.SmartMoney.Pages.Recommendations;

public sealed partial class RecommendationsPrimerPage : ContentPage
{
    private readonly RecommendationsPrimerViewModel viewModel;
    
    public RecommendationsPrimerPage()
    {
        InitializeComponent();

        // The same instance is kept in the field so OnAppearing can call LoadAsync on it.
        BindingContext = viewModel = Startup.ServiceProvider.GetRequiredService<RecommendationsPrimerViewModel>();
    }
    
    protected override async void OnAppearing()
    {
        base.OnAppearing();

        UpdateSpacingForSmallDevices();
        
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
        {
            await viewModel.LoadAsync();
        });
    }

    void UpdateSpacingForSmallDevices()
    {
        var screenHeight = DeviceDisplay.MainDisplayInfo.Height;

        // Height is in pixels, so displays 1920 pixels tall or shorter get the smaller button
        // margin.
        if (screenHeight <= 1920d)
        {
            CtaButtonRef.Margin = new Thickness(0, 20, 0, 40);
        }
    }

    async void OnAnimationEndedAsync(object sender, EventArgs e)
    {
        await Task.Delay(500)
            .ContinueWith(async _ =>
            {
                // The continuation runs off the UI thread, so the visibility changes are
                // dispatched back to it.
                await Dispatcher.DispatchAsync(() =>
                {
                    LottieContainerRef.IsVisible = false;
                    ResultsContainerRef.IsVisible = true;
                });
            });
    }
}
