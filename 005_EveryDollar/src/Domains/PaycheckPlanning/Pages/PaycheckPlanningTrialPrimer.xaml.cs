/*
 * Shows a free trial primer whose cancel command pops back one Shell level, and whose start
 * command routes to a test purchase page or the upgrade primer depending on a feature flag.
 */
namespace EveryDollar.Domains.PaycheckPlanning.Pages;

using CommunityToolkit.Mvvm.Input;
using EveryDollar.Common;
using Microsoft.Extensions.DependencyInjection;
using MauiControl = Microsoft.Maui.Controls;

/// <summary>
///     A form for showing a free trial primer for upgrading
/// </summary>
[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class PaycheckPlanningTrialPrimer : ContentPage
{
    /// <summary>
    /// Resolved from the static service provider when the page is constructed; GetRequiredService
    /// throws if the service is not registered.
    /// </summary>
    private readonly IAppFeatures appFeatures =
        Startup.ServiceProvider.GetRequiredService<IAppFeatures>();

    /// <summary>Initializes a new instance of the <see cref="PaycheckPlanningTrialPrimer" /> class.</summary>
    public PaycheckPlanningTrialPrimer()
    {
        CancelCommand = new AsyncRelayCommand(OnCancel);
        StartFreeTrialCommand = new AsyncRelayCommand(OnStartFreeTrialClicked);

        // Commands are assigned first, so they already exist when the XAML loads.
        InitializeComponent();
    }

    public IAsyncRelayCommand CancelCommand { get; }

    public IAsyncRelayCommand StartFreeTrialCommand { get; }

    async Task OnCancel() =>
        await MauiControl.Shell.Current.GoToAsync("..");

    async Task OnStartFreeTrialClicked()
    {
        // The flag is read on every tap, not cached at construction.
        if (this.appFeatures.IsUpgradePurchaseTestEnabled)
        {
            await MauiControl.Shell.Current.GoToAsync("UpgradeTestPurchasePage");
        }
        else
        {
            await MauiControl.Shell.Current.GoToAsync("UpgradePrimerPage");
        }
    }
}
