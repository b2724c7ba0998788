/*
 * Builds a MAUI view whose XAML bindings read from the debts dashboard view model, which it
 * resolves from the app-wide service provider.
 */
using EveryDollar.Domains.SmartMoney.ViewModels;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace EveryDollar.Domains.SmartMoney.Subviews.Dashboard;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class BabyStepTwoProgressView : ContentView
{
    public BabyStepTwoProgressView()
    {
        InitializeComponent();
        // Runs after InitializeComponent so the XAML elements exist. GetRequiredService throws if
        // the view model is not registered.
        BindingContext = Startup.ServiceProvider.GetRequiredService<DebtsDashboardViewModel>();
    }
}
