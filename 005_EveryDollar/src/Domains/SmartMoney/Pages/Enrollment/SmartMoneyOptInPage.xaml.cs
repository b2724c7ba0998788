/*
 * Shows the SmartMoney opt-in summary page, binding it to a view model resolved from the app's
 * service provider and reloading that view model's data whenever the page appears.
 */
using EveryDollar.Domains.SmartMoney.ViewModels;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls.Xaml;

namespace EveryDollar.Domains.SmartMoney.Pages.Enrollment;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class SmartMoneyOptInPage
{
    private readonly SmartMoneyOptInSummaryViewModel viewModel;

    public SmartMoneyOptInPage()
    {
        InitializeComponent();
        // Also kept in a field so OnAppearing can call LoadAsync without casting BindingContext.
        BindingContext = viewModel = Startup.ServiceProvider.GetRequiredService<SmartMoneyOptInSummaryViewModel>();
    }

    protected override async void OnAppearing()
    {
        base.OnAppearing();
        await viewModel.LoadAsync();
    }
}
