/*
 * Opens an account's edit page when a tapped element's binding context is a
 * FlattenedAccountViewModel, using a flag to ignore repeated taps while navigation is pending.
 */
using EveryDollar.Domains.BankConnect.ViewModels;
using EveryDollar.Shared.ErrorHandling;

namespace EveryDollar.Domains.BankConnect.Pages.Views;

public partial class FlattenedAccountView : ContentView
{
    /// <summary>
    /// Set before navigation starts and reset only by the second callback passed to the error
    /// handler, so until then further taps return early.
    /// </summary>
    private bool isEditingAccount = false;
    public FlattenedAccountView()
    {
        InitializeComponent();
    }
    
    private async void EditAccount(object sender, EventArgs e)
    {
        if (sender is not VisualElement element)
            return;

        object item = element.BindingContext;
            
        if (item is not FlattenedAccountViewModel accountViewModel)
            return;

        if (isEditingAccount)
            return;
            
        isEditingAccount = true;
        
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(
            async () =>
            {
                // Builds a query route, e.g. Id 42 gives "AccountPage?AccountId=42".
                await Shell.Current.GoToAsync($"{nameof(AccountPage)}?{nameof(AccountPage.AccountId)}={accountViewModel.Id}");
            },
            () =>
            {
                isEditingAccount = false;
            });
    }
}
