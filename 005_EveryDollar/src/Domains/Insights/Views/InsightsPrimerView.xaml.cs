/*
 * Provides a subscribe command for the view's XAML. Running it navigates the app Shell to one of
 * two upgrade pages, chosen by a feature flag from the app's service provider.
 */
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Common;
using Microsoft.Extensions.DependencyInjection;

namespace EveryDollar.Domains.Insights.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class InsightsPrimerView : ContentView
{
    private readonly IAppFeatures appFeatures = Startup.ServiceProvider.GetRequiredService<IAppFeatures>();
    public IAsyncRelayCommand SubscribeCommand { get; }

    public InsightsPrimerView()
    {
        // The property has no change notification, so it is assigned before InitializeComponent so
        // that XAML bindings see the command.
        this.SubscribeCommand = new AsyncRelayCommand(OnSubscribe);
        this.InitializeComponent();
    }

    private async Task OnSubscribe()
    {
        // The flag is checked on each run, not cached.
        if (this.appFeatures.IsUpgradePurchaseTestEnabled)
        {
            await Shell.Current.GoToAsync("UpgradeTestPurchasePage");
        }
        else
        {
            await Shell.Current.GoToAsync("UpgradePrimerPage");
        }
    }
}
