/*
 * Reports a finished upgrade to Optimizely and AppsFlyer when the page is shown, and offers a
 * command to leave it. Without a Shell, leaving hands control to the launch flow router; otherwise
 * it pops one level and then switches to the accounts route.
 */
using EveryDollar.Loading.Models;
using LorrivikPlus.Optimizely;
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Shared.AppsFlyer;
using Microsoft.Extensions.DependencyInjection;

namespace EveryDollar.Shared.User.Pages;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class UpgradeSuccessPage
{
    private readonly IOptimizelyService optimizelyService;

    public UpgradeSuccessPage()
    {
        BackToEveryDollarCommand = new AsyncRelayCommand(BackToEveryDollarAsync);
        InitializeComponent();

        // Make sure we have an instance of OptimizelyService.
        optimizelyService = Startup.ServiceProvider.GetRequiredService<IOptimizelyService>();
    }

    public IAsyncRelayCommand BackToEveryDollarCommand { get; }

    protected override void OnAppearing()
    {
        base.OnAppearing();
        // Runs on every appearance, so returning to the page logs both events again.
        LogPurchaseCompleted();
    }

    private void LogPurchaseCompleted()
    {
        optimizelyService.TrackEvent("upgrade_completed", null);
        // If no AppsFlyer instance exists, this event is skipped without error.
        AppsFlyerService.Instance?.LogEvent("af_start_trial");
    }

    private static async Task BackToEveryDollarAsync()
    {
        if (Shell.Current == null)
        {
            var router = Startup.ServiceProvider.GetRequiredService<IAppLaunchFlowRouter>();
            await router.GoToNextAsync();
            return;
        }

        // The page is popped first, and only then does navigation jump to the absolute accounts
        // route.
        await Shell.Current.GoToAsync("..");
        await Shell.Current.GoToAsync("//accounts");
    }
}
