/*
 * Drives a purchase screen for the Lorrivik Plus upgrade. The constructor resolves the view model
 * and feature flags from the static service provider. OnAppearing either shows the
 * already-purchased view or loads purchase options once. The upgrade command buys the option,
 * clears cached permissions, reloads user data, then replaces this page with a success page. The
 * view model is disposed when the page leaves its parent.
 */
using System;
using System.Threading;
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Common;
using EveryDollar.Loading.Models;
using EveryDollar.Shared.ErrorHandling;
using EveryDollar.Shared.Extensions;
using EveryDollar.Shared.Handlers.Helpers;
using EveryDollar.Shared.User.ViewModels.Purchase;
using Microsoft.CorrelationVector;
using Microsoft.Extensions.DependencyInjection;
using Lorrivik.SelsaRa.MobileBff.Client;
using Lorrivik.Logging.Core;
using Lorrivik.Logging.Loggers.Mobile;
using Lorrivik.Logging.Loggers.Mobile.Events;
using Lorrivik.Mobile.InAppPurchase;

namespace EveryDollar.Shared.User.Pages;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class LorrivikPlusUpgradePurchasePage
{
	private readonly ILorrivikPlusPurchaseViewModel viewModel;
	private readonly IAppFeatures appFeatures;
	/// <summary>
	/// Set only after LoadAsync completes, so later appearances skip reloading.
	/// </summary>
	private bool hasLoaded;

	public IAsyncRelayCommand UpgradeCommand { get; }

	public IAsyncRelayCommand GoToPrivacyPolicyCommand { get; } = new AsyncRelayCommand(GoToPrivacyPolicyAsync);

	public IAsyncRelayCommand GoToTermsOfUseCommand { get; } = new AsyncRelayCommand(GoToTermsOfUseAsync);

	public IAsyncRelayCommand GoToBudgetCommand { get; } = new AsyncRelayCommand(GoToBudgetAsync);

	public LorrivikPlusUpgradePurchasePage()
	{
		// Assigned here rather than inline because UpgradeAsync is an instance method, which a
		// field initializer cannot reference.
		UpgradeCommand = new AsyncRelayCommand(UpgradeAsync);
		InitializeComponent();

		BindingContext = viewModel = Startup.ServiceProvider.GetRequiredService<ILorrivikPlusPurchaseViewModel>();
		appFeatures = Startup.ServiceProvider.GetRequiredService<IAppFeatures>();
	}

	protected override async void OnAppearing()
	{
		try
		{
			// With the upgrade flow off, the already-purchased view is shown and no purchase data
			// is loaded.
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
			await viewModel.LoadAsync(CancellationToken.None);
			hasLoaded = true;
			LoadingIndicator.IsVisible = false;
		}
		catch (Exception exception)
		{
			// A failed load shows an alert and navigates back instead of leaving an empty page.
			exception.LogException();
			await this.DisplayAlert(AlertMessage.SomethingWentWrong, "OK");
			await Shell.Current.GoToAsync("..");
		}

		base.OnAppearing();
	}

	protected override void OnParentSet()
	{
		base.OnParentSet();

		// A null Parent means the page was removed, so the view model it owns is released.
		if (Parent is null)
		{
			viewModel.Dispose();
		}
	}

	private async Task UpgradeAsync()
	{
		PurchaseLoadingIndicator.IsVisible = true;
		try
		{
			await viewModel.BuyPurchaseOptionAsync();
			// The cache clear finishes before user data is reloaded.
			await ClearUserPermissionsCache();
			await Startup.ServiceProvider.GetRequiredService<ILoadingModel>().LoadUserDataAsync(DevicePlatformHelper.DetermineDevice(), CancellationToken.None);
			// Popping first and then pushing leaves the success page in this page's place.
			await Shell.Current.GoToAsync("..");
			await Shell.Current.GoToAsync("UpgradeSuccessPage");
		}
		catch (PurchaseCancelledException)
		{
			new ElementTapped {Element = "UpgradeCancel", Screen = "Lorrivik Plus Upgrade Purchase"}.Track();
		}
		catch (PurchaseFailedException exception)
		{
			exception.LogException();
			await this.DisplayAlert("Purchase Error", $"Unable to complete the purchase ({exception.Message}).");
		}
		catch (StoreUnavailableException exception)
		{
			exception.LogException();
			await this.DisplayAlert(AlertMessage.PurchaseError, "OK");
		}
		catch (Exception exception)
		{
			exception.LogException();
			await this.DisplayAlert(AlertMessage.UpgradeError, "OK");
		}
		// Runs after success or any caught exception.
		PurchaseLoadingIndicator.IsVisible = false;
	}

	private static async Task ClearUserPermissionsCache()
	{
		await Startup.ServiceProvider.GetRequiredService<IBffClient>().ClearPermissionsCacheAsync(new CorrelationVector(), CancellationToken.None);
	}

	private static async Task GoToPrivacyPolicyAsync()
	{
		await Shell.Current.GoToAsync("PrivacyPolicyModal");
	}

	private static async Task GoToTermsOfUseAsync()
	{
		await Shell.Current.GoToAsync("TermsOfUseModal");
	}

	private static async Task GoToBudgetAsync()
	{
		// Pops this page, then switches to the absolute budget route.
		await Shell.Current.GoToAsync("..");
		await Shell.Current.GoToAsync("//budget");
	}
}
