/*
 * Code-behind for a XAML page offering two upgrade choices, each bound through an async command
 * that navigates the current Shell to its own purchase route.
 */
namespace EveryDollar.Shared.User.Pages;

using CommunityToolkit.Mvvm.Input;
using Lorrivik.LorrivikPlus.Maui.Analytics;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class LorrivikPlusUpgradePrimerPage
{
    public LorrivikPlusUpgradePrimerPage()
    {
        InitializeComponent();
    }

    /// <summary>
    /// The handlers are static, so these initializers can build the commands without touching the
    /// page instance; each tap only passes a route string to Shell.
    /// </summary>
    public IAsyncRelayCommand GoToLorrivikPlusPurchasePageCommand { get; } = new AsyncRelayCommand(OnLorrivikPlusPurchaseTapped);
    public IAsyncRelayCommand GoToEveryDollarPremiumPurchasePageCommand { get; } = new AsyncRelayCommand(OnEveryDollarPremiumPurchaseTapped);

    static async Task OnLorrivikPlusPurchaseTapped()
    {
        await Shell.Current.GoToAsync("LorrivikPlusUpgradePurchasePage");
    }

    static async Task OnEveryDollarPremiumPurchaseTapped()
    {
        await Shell.Current.GoToAsync("UpgradePurchasePage");
    }
}
