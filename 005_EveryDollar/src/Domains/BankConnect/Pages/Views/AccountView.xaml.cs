/*
 * Opens the account page for the tapped row's account through Shell navigation, using a flag to
 * ignore repeated taps while that navigation is pending.
 */
using EveryDollar.Domains.BankConnect.ViewModels;
using EveryDollar.Shared.ErrorHandling;
using Microsoft.Maui.Controls.Xaml;

namespace EveryDollar.Domains.BankConnect.Pages.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class AccountView
{
    private bool isEditingAccount = false;
    
    public AccountView()
    {
        InitializeComponent();
    }

    private async void EditAccount(object sender, EventArgs e)
    {
        // Without an AccountViewModel binding context there is no Id to navigate with.
        if (sender is not VisualElement { BindingContext: AccountViewModel { } viewModel })
        {
            return;
        }

        // The flag is cleared only by the callback passed to the error handler.
        if (isEditingAccount)
        {
            return;
        }

        isEditingAccount = true;

        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
        {
            // For Id 42 the route becomes "AccountPage?AccountId=42".
            await Shell.Current.GoToAsync($"{nameof(AccountPage)}?{nameof(AccountPage.AccountId)}={viewModel.Id}");
        }, () =>
        {
            isEditingAccount = false;
        });
    }
}
