/*
 * Builds the dashboard page's compiled XAML layout, then binds it to a view model resolved from
 * the app-wide service provider.
 */
using EveryDollar.Domains.SmartMoney.ViewModels;
using EveryDollar.Domains.UserDashboard.Views.Header;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls.Xaml;
using Lorrivik.DesignSystem.Mobile.Extensions;
using static Lorrivik.DesignSystem.Mobile.Extensions.Colors;


namespace EveryDollar.Domains.SmartMoney.Pages.Dashboard
{

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SmartMoneyDashboardPage
    {
        public SmartMoneyDashboardPage()
        {
            InitializeComponent();
            // GetRequiredService throws if the view model type is not registered with the
            // container.
            BindingContext = Startup.ServiceProvider.GetRequiredService<SmartMoneyDashboardViewModel>();
        }
    }
}
