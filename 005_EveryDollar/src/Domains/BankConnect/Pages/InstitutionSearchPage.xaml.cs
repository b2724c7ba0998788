/*
 * Lets the user search for a financial institution and start a bank connection from the result
 * list. Typing and search events go to the shared InstitutionsViewModel, which is also the page's
 * BindingContext. Tapping an institution shows a loading overlay. An ACTIVE institution is
 * registered and the NortaVex connect flow is launched; on success the page pulls accounts and
 * navigates back. Any other status opens an unavailable bottom sheet. While the page is visible,
 * keyboard visibility changes adjust a bindable bottom margin.
 */
namespace EveryDollar.Domains.BankConnect.Pages;

using System.ComponentModel;
using Common;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.CorrelationVector;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics.Text;
using Platforms.Android.Helpers;
using global::EveryDollar.Shared.BffClient;
using global::EveryDollar.Shared.Controls;
using ApiClient;
using Events;
using NortaVex.Connect.Sdk;
using Microsoft.Extensions.DependencyInjection;
using Lorrivik.Logging.Core;
using Lorrivik.Logging.Loggers.Mobile;
using Lorrivik.Logging.Loggers.Mobile.Events;
using global::EveryDollar.Shared.ErrorHandling;
using global::EveryDollar.Shared.Navigation;
using ViewModels;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class InstitutionSearchPage : ContentPage
{
    private readonly InstitutionsViewModel viewModel;
    private readonly IKeyboardVisibilityService keyboardVisibilityService;
    private readonly IBankConnectApiClient bankConnectClient;
    /// <summary>
    /// Set when the connect flow launches. OnDisappearing uses it to hide the loading overlay if
    /// the page is left while the flow runs, and then resets it.
    /// </summary>
    private bool browserIsOpen;
    private const string ScreenName = "BankSearch";

    /// <summary>
    /// Bottom padding that equals the keyboard height while the keyboard is visible and is zero
    /// otherwise. For example, a height of 300 gives Thickness(0, 0, 0, 300).
    /// </summary>
    public Thickness KeyboardMargin
    {
        get
        {
            if (!keyboardVisibilityService.KeyboardVisibilityAttributes.IsVisible)
            {
                return new Thickness(0, 0, 0, 0);
            }

            return new Thickness(0, 0, 0, keyboardVisibilityService.KeyboardVisibilityAttributes.Height);
        }
    }

    public InstitutionSearchPage()
    {
        keyboardVisibilityService = Startup.ServiceProvider.GetRequiredService<IKeyboardVisibilityService>();
        bankConnectClient = Startup.ServiceProvider.GetRequiredService<IBankConnectApiClient>();
        viewModel = Startup.ServiceProvider.GetRequiredService<InstitutionsViewModel>();
        // BindingContext is assigned before InitializeComponent, so the XAML bindings resolve
        // against the view model from the start.
        BindingContext = viewModel;
        InitializeComponent();
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();
        // Android soft input is switched to resize while the page is shown, and OnDisappearing
        // switches it back to pan.
        AndroidSoftInputHelpers.SetSoftInputResize();
        // This subscription is paired with the unsubscribe in OnDisappearing, so margin updates
        // only happen while the page is visible.
        keyboardVisibilityService.PropertyChanged += OnKeyboardVisibilityServicePropertyChanged;
    }

    protected override void OnDisappearing()
    {
        AndroidSoftInputHelpers.SetSoftInputPan();
        keyboardVisibilityService.PropertyChanged -= OnKeyboardVisibilityServicePropertyChanged;
        base.OnDisappearing();

        if (browserIsOpen)
        {
            browserIsOpen = false;
            LoadingIndicatorGrid.IsVisible = false;
        }
    }

    /// <summary>
    /// Each text change is forwarded to the view model as a keystroke.
    /// </summary>
    private async void OnSearchTextChanged(object sender, TextChangedEventArgs e)
    {
        await viewModel.OnKeystroke();
    }

    private async void OnSearch(object sender, EventArgs e)
    {
        try
        {
            // The keyboard is hidden before searching only when the sender is a ButtonSearchBar.
            // Exceptions from either step are logged and swallowed, so none escapes this async
            // void handler.
            if (sender is ButtonSearchBar searchBar) await searchBar.HideSoftInputAsync(CancellationToken.None);
            await viewModel.Search();
        }
        catch (Exception exception)
        {
            exception.LogException();
        }
    }

    private void ClearSearchText()
    {
        viewModel.SearchText = string.Empty;
    }

    private void OnInstitutionSearchFocused(object sender, FocusEventArgs e)
    {
        // Both Element and Screen carry the same screen name.
        new EntryFocused{Element = ScreenName, Screen = ScreenName}.Track();
    }

    private void OnKeyboardVisibilityServicePropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        // Only a change to KeyboardVisibilityAttributes re-raises KeyboardMargin. Any other
        // property name is ignored.
        if (e.PropertyName == nameof(IKeyboardVisibilityService.KeyboardVisibilityAttributes))
        {
            OnPropertyChanged(nameof(KeyboardMargin));
        }
    }

    private Task<BffClientResult> PullAccounts() =>
        bankConnectClient.PullConnectedAccountsAsync(new CorrelationVector(), CancellationToken.None);

    private async Task<ConnectResult> OpenConnectFlowAsync(InstitutionViewModel institutionViewModel)
    {
        browserIsOpen = true;
        var nortaVexConnect = Startup.ServiceProvider.GetRequiredService<INortaVexConnect>();
        // The institution's LoginUrl is handed to the SDK. The result leads to one of three
        // branches: success, Error status, or any other status.
        ConnectResult nortaVexConnectResult = await nortaVexConnect.LaunchConnectAsync(institutionViewModel.LoginUrl);

        if (nortaVexConnectResult.IsSuccess)
        {
            PullAccounts();
            await Shell.Current.GoToAsync("..");
        }
        else if (nortaVexConnectResult.Status == ConnectionStatus.Error)
        {
            new NortaVexConnectError
                {
                    ErrorCode = nortaVexConnectResult.ErrorCode,
                    ErrorMessage = nortaVexConnectResult.Message
                }
                .LogError();

            // Only errors get an alert. Other failure statuses just hide the overlay and
            // return.
            await DisplayAlert("Something went wrong", "Sorry, we had trouble logging in to your financial institution. Please try again later.", "OK");
        }
        // The overlay is hidden on every branch before the result goes back to the caller, which
        // decides whether to clear the connecting id or navigate.
        LoadingIndicatorGrid.IsVisible = false;
        return nortaVexConnectResult;
    }

    [RelayCommand]
    private async Task OnSelectInstitutionTappedAsync(object sender)
    {
        // The tap is ignored unless it comes from a visual element bound to an
        // InstitutionViewModel.
        if (sender is not VisualElement {BindingContext: InstitutionViewModel institutionViewModel}) return;

        // The second delegate, passed alongside the work, hides the loading overlay.
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(
            async () =>
            {
                LoadingIndicatorGrid.IsVisible = true;
                // Only a status of exactly "ACTIVE" registers the institution and launches the
                // connect flow. Any other value, including null, shows the unavailable sheet for
                // the institution's Id.
                if (institutionViewModel.Status == "ACTIVE")
                {
                    await institutionViewModel.RegisterInstitution();
                    var nortaVexConnectResult = await OpenConnectFlowAsync(institutionViewModel);
                    if (!nortaVexConnectResult.IsSuccess)
                    {
                        // After a failed connect, the view model's connecting institution id is
                        // cleared to null.
                        viewModel.SetConnectingInstitutionId(null);
                    }
                    else
                    {
                        await Shell.Current.GoToAsync("..");
                    }
                }
                else
                {
                    await Shell.Current.Navigation.PushModalAsync(new InstitutionUnavailableBottomSheet(institutionViewModel.Id));
                }
            },
            () => LoadingIndicatorGrid.IsVisible = false
        );
    }

    [RelayCommand]
    private async Task OnCancelAsync()
    {
        // Cancel clears the connecting id and the search text before navigating back.
        viewModel.SetConnectingInstitutionId(null);
        ClearSearchText();
        await Shell.Current.GoToAsync("..");
    }

    [RelayCommand]
    private static async Task OnBankHelpCenterTappedAsync()
    {
        // Failures from opening the browser go through the shared error handler.
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(
            async () => { await Browser.OpenAsync("https://help.example/hc/en-us/articles/360037926492-Can-t-Find-My-Bank"); }
        );
    }
}
