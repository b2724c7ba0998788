/*
 * Bottom-sheet page that shows the terms of one subscription offer and runs its purchase.
 * Navigation sets SubscriptionId, which finds the matching purchase option in the view model,
 * fills the display strings with trial or non-trial wording, and raises change notifications so
 * bindings refresh. The confirm command buys that option, clears cached permissions, reloads user
 * data, then moves to the success page. It uses Shell routes when a Shell exists, and otherwise
 * pops the modal and replaces the main page. A user cancellation is only tracked, while other
 * failures are logged and routed to the failed page.
 */
using CommunityToolkit.Maui.Core.Primitives;
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Domains.Profile.Pages;
using EveryDollar.Loading.Models;
using EveryDollar.Shared.Controls;
using EveryDollar.Shared.Exceptions;
using EveryDollar.Shared.Handlers.Helpers;
using EveryDollar.Shared.User.Models.Purchase;
using EveryDollar.Shared.User.ViewModels.Purchase;
using Microsoft.CorrelationVector;
using Microsoft.Extensions.DependencyInjection;
using Lorrivik.SelsaRa.MobileBff.Client;
using Lorrivik.Logging.Core;
using Lorrivik.Logging.Loggers.Mobile;
using Lorrivik.Logging.Loggers.Mobile.Events;
using Lorrivik.Mobile.InAppPurchase;
using ElementTapped = Lorrivik.Logging.Loggers.Mobile.Events.ElementTapped;

namespace EveryDollar.Shared.User.Pages;

[QueryProperty(nameof(SubscriptionId), nameof(SubscriptionId))]
public partial class ConfirmSubscriptionPage : EveryDollarBottomSheet
{
    private const string TermsTrialAvailable = "Cancel anytime. Plan automatically renews after free trial ends unless auto-renew is turned off in Account Settings at least 24 hours before the end of the current period. You may manage your subscription at any time under Account Settings. Any unused portion of a free trial period will be forfeited if you purchase a subscription to EveryDollar before your trial expires.";

    private const string TermsTrialUnavailable = "Cancel anytime. Plan automatically renews unless auto-renew is turned off in Account Settings at least 24 hours before the end of the current period. You may manage your subscription at any time under Account Settings. Any unused portion of a free trial period will be forfeited if you purchase a subscription to EveryDollar before your trial expires.";

    private readonly ConfirmationViewModel viewModel;

    private string subscriptionId;

    public ConfirmSubscriptionPage()
    {
        InitializeComponent();
        // The view model is resolved at construction, so it exists before the query property
        // setter calls SetContext.
        BindingContext = viewModel = Startup.ServiceProvider.GetRequiredService<ConfirmationViewModel>();
    }

    private PurchaseOption PurchaseOption { get; set; }

    public string SubscriptionId
    {
        get => subscriptionId;
        set
        {
            // Null or repeated ids are ignored, so setting the same id twice does not re-run the
            // lookup or re-raise notifications.
            if (value == subscriptionId || value == null)
            {
                return;
            }

            subscriptionId = value;
            SetContext();
        }
    }

    public string PriceText { get; set; }

    public string SubText { get; set; }

    public string TermsText { get; set; }

    public string ConfirmText { get; set; }

    public string LocalizedPrice { get; set; }

    private void SetContext()
    {
        // The lookup needs PurchaseOptions to already hold the offer when the id arrives; an
        // unmatched id throws rather than leaving PurchaseOption null.
        PurchaseOption = viewModel.PurchaseOptions.FirstOrDefault(o => o.Subscription.ProviderSubscriptionId == SubscriptionId) ??
            throw new SubscriptionIdNotFoundException(SubscriptionId);

        // Only 1- and 12-month plans get text; any other duration leaves both PriceText and
        // SubText empty. With a trial, the price line reads "$0.00 Today" instead of the store
        // price.
        PriceText = PurchaseOption.Subscription.DurationMonths switch
        {
            1 => viewModel.TrialAvailable ? "$0.00 Today" : PurchaseOption.Product.LocalizedPrice,
            12 => viewModel.TrialAvailable ? "$0.00 Today" : PurchaseOption.Product.LocalizedPrice,
            _ => string.Empty
        };

        SubText = PurchaseOption.Subscription.DurationMonths switch
        {
            1 => viewModel.TrialAvailable ? " monthly after 14-day free trial" : "For one month of EveryDollar premium",
            12 => viewModel.TrialAvailable ? " yearly after 14-day free trial" : "For one year of EveryDollar premium",
            _ => string.Empty
        };

        TermsText = viewModel.TrialAvailable ? TermsTrialAvailable : TermsTrialUnavailable;

        ConfirmText = viewModel.TrialAvailable ? "Confirm Trial" : "Confirm Upgrade";

        // With a trial, the store price moves here because PriceText holds the zero charge.
        // Without a trial, it is empty because PriceText already shows the price.
        LocalizedPrice = viewModel.TrialAvailable ? PurchaseOption.Product.LocalizedPrice : string.Empty;

        // These are plain auto-properties, so bindings see new values only through these explicit
        // notifications.
        OnPropertyChanged(nameof(LocalizedPrice));
        OnPropertyChanged(nameof(PriceText));
        OnPropertyChanged(nameof(SubText));
        OnPropertyChanged(nameof(TermsText));
        OnPropertyChanged(nameof(ConfirmText));
    }

    [RelayCommand]
    private async Task PrivacyPolicyAsync()
    {
        // Without a Shell, route names cannot be resolved, so the modal is pushed directly
        // instead.
        if (Shell.Current == null)
        {
            await Navigation.PushModalAsync(new PrivacyPolicyModal());
            return;
        }

        await Shell.Current.GoToAsync(nameof(PrivacyPolicyModal));
    }

    [RelayCommand]
    private async Task TermsAsync()
    {
        if (Shell.Current == null)
        {
            await Navigation.PushModalAsync(new TermsOfUseModal());
            return;
        }

        await Shell.Current.GoToAsync(nameof(TermsOfUseModal));
    }

    [RelayCommand]
    private async Task ConfirmAsync()
    {
        try
        {
            // A missing option is raised as a store failure, so the user ends up on the failed
            // page instead of getting a null purchase.
            if (PurchaseOption == null)
            {
                throw new StoreUnavailableException();
            }

            await viewModel.BuyPurchaseOptionAsync(PurchaseOption);

            // Permissions are cleared before user data reloads, so the reload does not reuse
            // cached pre-purchase permissions.
            await ClearUserPermissionsCache();

            await Startup.ServiceProvider.GetRequiredService<ILoadingModel>().LoadUserDataAsync(DevicePlatformHelper.DetermineDevice(), CancellationToken.None);

            if (Shell.Current == null)
            {
                // Without a Shell, the sheet is closed and the success page replaces the app's
                // main page outright.
                await Navigation.PopModalAsync();

                Application.Current.MainPage = new UpgradeSuccessPage();

                return;
            }

            await CloseUpgradeModals();

            await Shell.Current.GoToAsync(nameof(UpgradeSuccessPage));
        }
        catch (PurchaseCancelledException)
        {
            // A cancellation only records a tap event and does no navigation, so the sheet stays
            // open.
            new ElementTapped { Element = "UpgradeCancel", Screen = "Upgrade Purchase" }.Track();
        }
        catch (PurchaseFailedException ex)
        {
            // Any other failure is logged and sends the user to the failed page.
            ex.LogException();
            await Shell.Current.GoToAsync(nameof(UpgradeFailedPage));
        }
        catch (StoreUnavailableException ex)
        {
            ex.LogException();
            await Shell.Current.GoToAsync(nameof(UpgradeFailedPage));
        }
        catch (Exception ex)
        {
            ex.LogException();
            await Shell.Current.GoToAsync(nameof(UpgradeFailedPage));
        }
    }

    private static async Task ClearUserPermissionsCache()
    {
        // A fresh correlation vector is created for each cache clear.
        await Startup.ServiceProvider.GetRequiredService<IBffClient>().ClearPermissionsCacheAsync(new CorrelationVector(), CancellationToken.None);
    }

    private static async Task CloseUpgradeModals()
    {
        // The ".." route goes back one level in the Shell stack, closing this sheet before the
        // success route is pushed.
        await Shell.Current.GoToAsync("..");
    }
}
