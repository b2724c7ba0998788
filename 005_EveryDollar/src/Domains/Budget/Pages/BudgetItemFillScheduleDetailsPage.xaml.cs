/*
 * Shows and edits the fill schedule for one budget item, set up by Shell query parameters. Setting
 * BudgetItemId starts loading the view model through the shared error handler. IsModal switches
 * the page to a modal form-sheet presentation. The view model is disposed when the page
 * disappears. The two commands either save while navigating back, or open a help article in the
 * browser.
 */
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Domains.Budget.ViewModels.BudgetItem;
using EveryDollar.Shared.Controls;
using EveryDollar.Shared.Controls.Navigation;
using EveryDollar.Shared.ErrorHandling;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.PlatformConfiguration;
using Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific;

namespace EveryDollar.Domains.Budget.Pages;

[QueryProperty(nameof(BudgetItemId), "BudgetItemId")]
[QueryProperty(nameof(IsModal), "IsModal")]
public partial class BudgetItemFillScheduleDetailsPage
{
    /// <summary>
    /// Null until a load runs, and null again after the page disappears. This null check decides
    /// whether loading and saving proceed.
    /// </summary>
    private BudgetItemEditFillScheduleViewModel viewModel;
    public BudgetItemFillScheduleDetailsPage()
    {
        HelpLinkCommand = new AsyncRelayCommand(OnHelpLinkTapped);
        SaveAndGoBackCommand = new AsyncRelayCommand(OnSaveAndGoBack);

        InitializeComponent();
    }
    
    public IAsyncRelayCommand HelpLinkCommand { get; }
    public IAsyncRelayCommand SaveAndGoBackCommand { get; }

    public string BudgetItemId
    {
        set
        {
            // Shell assigns the query value through this setter, which starts the load without
            // awaiting it.
            LoadBudgetItem(value);
        }
    }

    public bool IsModal
    {
        set
        {
            // A false value leaves the default shell navigation bar in place.
            if (!value)
                return;

            ShellNavigationBar.IsVisible = false;
            ModalNavigation.IsVisible = true;
            On<iOS>().SetModalPresentationStyle(UIModalPresentationStyle.FormSheet);
            Shell.SetPresentationMode(this, PresentationMode.Modal);
        }
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();
        if (viewModel != null)
        {
            viewModel.Dispose();
            // Clearing the field lets a later BudgetItemId assignment load again instead of
            // stopping at the guard in LoadBudgetItem.
            viewModel = null;
        }
    }

    private async void LoadBudgetItem(string budgetItemId)
    {
        if (viewModel != null)
        {
            return;
        }

        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
        {
            await SetBudgetItemAsync(budgetItemId);
        });
    }

    private async Task OnSaveAndGoBack()
    {
        // Returns without saving or navigating when no view model is loaded or CanSave is false.
        if (viewModel?.CanSave != true)
            return;

        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
        {
            // Saving and navigating back start together, so leaving the page does not wait for the
            // save to finish. A failure in either one reaches the error handler.
            await Task.WhenAll(
                viewModel.SaveFillScheduleForBudgetItemAsync(),
                Shell.Current.GoToAsync(".."));
        });
    }

    private static async Task OnHelpLinkTapped()
    {
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
        {
            await Browser.OpenAsync("https://help.budget-app.example/hc/en-us/articles/11667520933773");
        });
    }
}
