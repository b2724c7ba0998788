/*
 * Code-behind for a page that shows either the insights content or a primer, depending on whether
 * the insights feature flag is on. It also refreshes insights data each time the page appears. The
 * feature object comes from the app's service provider, and its change notifications are passed on
 * as changes to both visibility properties.
 */
using Lorrivik.LorrivikPlus.Maui.Analytics;
using EveryDollar.Domains.Insights.Views;
using Microsoft.Extensions.DependencyInjection;
using EveryDollar.Common;
using EveryDollar.Domains.Insights.ViewModels;
using EveryDollar.Shared.ErrorHandling;

namespace EveryDollar.Domains.Insights.Pages;

public partial class InsightsPage : ContentPage
{
    private readonly IAppFeatures appFeatures = Startup.ServiceProvider.GetRequiredService<IAppFeatures>();

    public bool InsightsVisible => appFeatures.IsInsightsEnabled;
    public bool InsightsPrimerVisible => !appFeatures.IsInsightsEnabled;

    public InsightsPage()
    {
        InitializeComponent();
        Shell.SetNavBarHasShadow(this, false);
        appFeatures.PropertyChanged += OnAppFeaturesPropertyChanged;
    }

    protected override async void OnAppearing()
    {
        base.OnAppearing();

        // The view model is resolved again on each appearance, and the refresh runs inside the
        // app's error handler.
        var viewModel = Startup.ServiceProvider.GetRequiredService<IInsightsViewModel>();
        
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
        {
            await viewModel.RefreshCurrentTimeframeAsync().ConfigureAwait(false);
        });
    }

    private void OnAppFeaturesPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(IAppFeatures.IsInsightsEnabled))
        {
            OnPropertyChanged(nameof(InsightsVisible));
            OnPropertyChanged(nameof(InsightsPrimerVisible));
        }
    }
}
