/*
 * Shows subscription upgrade options, lets the user buy one, and then routes to a success or
 * failure screen. On its first appearance the page asks the injected view model for purchase
 * options. It fetches a single product when a platform-specific product id came in the query
 * string, and the default list otherwise. It then binds to the view model and marks itself loaded
 * so later appearances skip the fetch. A handler on the view model's property changes preselects
 * the first option and switches the button text when a trial exists. A purchase runs the store
 * buy, clears the server permissions cache and reloads user data before navigating. Every
 * navigation uses Shell routes when a Shell exists and the modal stack otherwise.
 */
using System.ComponentModel;
using System.Web;
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Common;
using EveryDollar.Domains.Profile.Pages;
using EveryDollar.Loading.Models;
using EveryDollar.Shared.ErrorHandling;
using EveryDollar.Shared.Extensions;
using EveryDollar.Shared.Handlers.Helpers;
using EveryDollar.Shared.User.ViewModels.Purchase;
using Microsoft.CorrelationVector;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls.Xaml;
using Lorrivik.SelsaRa.MobileBff.Client;
using Lorrivik.Logging.Core;
using Lorrivik.Logging.Loggers.Mobile;
using Lorrivik.Logging.Loggers.Mobile.Events;
using Lorrivik.Mobile.InAppPurchase;

namespace EveryDollar.Shared.User.Pages;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class UpgradePurchasePage : ContentPage
{
    private readonly IAppFeatures appFeatures = Startup.ServiceProvider.GetRequiredService<IAppFeatures>();
    private readonly IUpgradeViewModel viewModel = Startup.ServiceProvider.GetRequiredService<IUpgradeViewModel>();
    /// <summary>
    /// Filled only by the query-string constructor. While it is empty, OnAppearing falls back to
    /// fetching all purchase options.
    /// </summary>
    private readonly Dictionary<string, string> parameterDictionary = new();
    /// <summary>
    /// False for the parameterless constructor. UpgradePrimerAsync reads it to choose between
    /// pushing the primer route and going back.
    /// </summary>
    private readonly bool openedFromDeeplink;
    /// <summary>
    /// Set only after a successful fetch, so a later OnAppearing (for example after a pushed page
    /// closes) neither fetches again nor adds another handler.
    /// </summary>
    private bool hasLoaded;

    public UpgradePurchasePage()
    {
        UpgradePrimerCommand = new AsyncRelayCommand(UpgradePrimerAsync);
        UpgradeCommand = new AsyncRelayCommand(UpgradeAsync);
        PrivacyPolicyCommand = new AsyncRelayCommand(PrivacyPolicyAsync);
        TermsOfUseCommand = new AsyncRelayCommand(TermsOfUseAsync);
        LoadDefaultSubscriptionsCommand = new AsyncRelayCommand(LoadDefaultSubscriptions);

        InitializeComponent();
    }

    /// <summary>
    /// Builds the same command set as the parameterless constructor, and also parses the query
    /// string into parameterDictionary.
    /// </summary>
    public UpgradePurchasePage(string? queryString = null)
    {
        UpgradePrimerCommand = new AsyncRelayCommand(UpgradePrimerAsync);
        UpgradeCommand = new AsyncRelayCommand(UpgradeAsync);
        PrivacyPolicyCommand = new AsyncRelayCommand(PrivacyPolicyAsync);
        TermsOfUseCommand = new AsyncRelayCommand(TermsOfUseAsync);
        LoadDefaultSubscriptionsCommand = new AsyncRelayCommand(LoadDefaultSubscriptions);

        if (queryString != null)
        {
            var queryParameters = HttpUtility.ParseQueryString(queryString);

            // For example, "googleProductId=abc&x=1" becomes {googleProductId: "abc", x: "1"}.
            parameterDictionary = queryParameters.AllKeys.ToDictionary(k => k!, k => queryParameters[k]!);
        }

        // Set even when queryString is null, so any use of this constructor counts as a deep-link
        // open.
        openedFromDeeplink = true;
        
        InitializeComponent();
    }

    public IAsyncRelayCommand UpgradePrimerCommand { get; }
    public IAsyncRelayCommand UpgradeCommand { get; }
    public IAsyncRelayCommand LoadDefaultSubscriptionsCommand { get; }
    public IAsyncRelayCommand GoToBudgetCommand { get; } = new AsyncRelayCommand(GoToBudget);
    public IAsyncRelayCommand PrivacyPolicyCommand { get; }
    public IAsyncRelayCommand TermsOfUseCommand { get; }
    public IAsyncRelayCommand CloseCommand { get; } = new AsyncRelayCommand(CloseUpgradeModals);

    public IUpgradeViewModel ViewModel => viewModel;
    /// <summary>
    /// Defaults to "Upgrade Now"; OnPropertyChanged replaces it only when a trial is available.
    /// </summary>
    public static readonly BindableProperty AccountsCtaTextProperty = BindableProperty.Create(nameof(AccountsCtaText), typeof(string), typeof(UpgradePurchasePage), "Upgrade Now");

    public string AccountsCtaText
    {
        get => (string)GetValue(AccountsCtaTextProperty);
        set => SetValue(AccountsCtaTextProperty, value);
    }

    protected override async void OnAppearing()
    {
        try
        {
            // With the upgrade flow switched off, the page shows the already-purchased view and
            // loads nothing.
            if (!appFeatures.IsUpgradeFlowEnabled)
            {
                AlreadyPurchasedView.IsVisible = true;
                
                return;
            }

            if (hasLoaded)
            {
                return;
            }
            
            LoadingIndicator.IsVisible = true;
            
            // Subscribing before the fetch lets the handler see any options change the fetch
            // raises.
            viewModel.PropertyChanged += OnPropertyChanged;

            // Android reads googleProductId; every other platform reads appleProductId.
            var key = DeviceInfo.Current.Platform == DevicePlatform.Android ? "googleProductId" : "appleProductId";
            
            if (parameterDictionary.TryGetValue(key, out var productId))
            {
                await viewModel.FetchPurchaseOptionAsync(productId);
            }
            else
            {
                await viewModel.FetchPurchaseOptionsAsync();
            }

            BindingContext = viewModel;
            hasLoaded = true;
            
            LoadingIndicator.IsVisible = false;
        }
        catch (InvalidOperationException exception)
        {
            exception.LogException();

            MissingSubscriptionView.IsVisible = true;
            
            LoadingIndicator.IsVisible = false;
        }
        catch (Exception exception)
        {
            // Any other failure shows an alert and then leaves the page: it pops the modal when
            // there is no Shell, otherwise it goes back one route.
            exception.LogException();

            await this.DisplayAlert(AlertMessage.SomethingWentWrong, "OK");

            if (Shell.Current == null)
            {
                await Navigation.PopModalAsync();
                return;
            }

            await Shell.Current.GoToAsync("..");
        }
    }

    protected override void OnDisappearing() =>
        viewModel.PropertyChanged -= OnPropertyChanged;

    protected override void OnParentSet()
    {
        base.OnParentSet();

        // A null Parent means the page was removed from its container, so the view model it
        // resolved is disposed then.
        if (Parent == null)
        {
            viewModel.Dispose();
        }
    }

    private void OnPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(viewModel.PurchaseOptionViewModels))
        {
            // Preselects the first option; the selection is null when the list is empty.
            PurchaseOptions.SelectedItem = viewModel.PurchaseOptionViewModels.FirstOrDefault();

            // Raises the page's own change notification under the TrialAvailable name, so bindings
            // that use that name refresh.
            OnPropertyChanged(nameof(viewModel.TrialAvailable));

            if (viewModel.TrialAvailable)
            {
                // Nothing here resets the text, so once switched to the trial wording it stays
                // that way for this page.
                AccountsCtaText = "Start Free Trial";
            }
        }
    }

    private async Task UpgradePrimerAsync()
    {
        if (Shell.Current == null)
        {
            await Navigation.PushModalAsync(new UpgradePrimerPage());

            return;
        }

        // A deep-link open moves forward to the primer route; otherwise the page goes back one
        // route.
        if (openedFromDeeplink)
        {
            await Shell.Current.GoToAsync("UpgradePrimerPage");
        }
        else
        {
            await Shell.Current.GoToAsync("..");
        }
    }

    private async Task UpgradeAsync()
    {
        PurchaseLoadingIndicator.IsVisible = true;

        try
        {
            // The selected list item is cast to PurchaseOptionViewModel; the exception types below
            // separate a user cancel from store errors.
            await viewModel.BuyPurchaseOption((PurchaseOptionViewModel)PurchaseOptions.SelectedItem);
            // The permissions cache is cleared before user data is reloaded, so the reload does
            // not read permissions cached from before the purchase.
            await ClearUserPermissionsCache();
            await Startup.ServiceProvider.GetRequiredService<ILoadingModel>().LoadUserDataAsync(DevicePlatformHelper.DetermineDevice(), CancellationToken.None);

            if (Shell.Current == null)
            {
                await Navigation.PopModalAsync();
                // Without a Shell, the modal is popped and the success page replaces the
                // application's main page.
                Application.Current!.MainPage = new UpgradeSuccessPage();
                PurchaseLoadingIndicator.IsVisible = false;
                return;
            }

            // With a Shell, the page goes back one route and then navigates to the success route.
            await CloseUpgradeModals();
            await Shell.Current.GoToAsync("UpgradeSuccessPage");
        }
        catch (PurchaseCancelledException)
        {
            // A cancel is only tracked as an analytics event, not logged as an error; the user
            // stays on the page.
            new ElementTapped
            {
                Element = "UpgradeCancel",
                Screen = "Upgrade Purchase"
            }.Track();
        }
        catch (PurchaseFailedException exception)
        {
            exception.LogException();

            await Shell.Current.GoToAsync("UpgradeFailedPage");
        }
        catch (StoreUnavailableException exception)
        {
            exception.LogException();

            await Shell.Current.GoToAsync("UpgradeFailedPage");
        }
        catch (Exception exception)
        {
            exception.LogException();

            await Shell.Current.GoToAsync("UpgradeFailedPage");
        }

        // Reached after every catch block and after the Shell success path, so the purchase
        // indicator is hidden in each of those cases.
        PurchaseLoadingIndicator.IsVisible = false;
    }

    private async Task ClearUserPermissionsCache()
    {
        var bffClient = Startup.ServiceProvider.GetRequiredService<IBffClient>();
        await bffClient.ClearPermissionsCacheAsync(new CorrelationVector(), CancellationToken.None);
    }

    /// <summary>
    /// Retry path from the missing-subscription view: it fetches the default list and binds to it,
    /// as OnAppearing does.
    /// </summary>
    private async Task LoadDefaultSubscriptions()
    {
        try
        {
            LoadingIndicator.IsVisible = true;
            MissingSubscriptionView.IsVisible = false;
            await viewModel.FetchPurchaseOptionsAsync();
            BindingContext = viewModel;
            hasLoaded = true;
            LoadingIndicator.IsVisible = false;
        }
        catch (Exception exception)
        {
            exception.LogException();

            await this.DisplayAlert(AlertMessage.SomethingWentWrong, "OK");

            if (Shell.Current == null)
            {
                await Navigation.PopModalAsync();
                return;
            }

            await Shell.Current.GoToAsync("..");
        }
    }

    private async Task PrivacyPolicyAsync()
    {
        if (Shell.Current == null)
        {
            await Navigation.PushModalAsync(new PrivacyPolicyModal());

            return;
        }

        await Shell.Current.GoToAsync(nameof(PrivacyPolicyModal));
    }

    private async Task TermsOfUseAsync()
    {
        if (Shell.Current == null)
        {
            await Navigation.PushModalAsync(new TermsOfUseModal());

            return;
        }

        await Shell.Current.GoToAsync(nameof(TermsOfUseModal));
    }

    private static async Task CloseUpgradeModals()
    {
        await Shell.Current.GoToAsync("..");
    }

    /// <summary>
    /// Goes back one route first, then switches to the absolute budget route.
    /// </summary>
    private static async Task GoToBudget()
    {
        await Shell.Current.GoToAsync("..");
        await Shell.Current.GoToAsync("//budget");
    }
}
