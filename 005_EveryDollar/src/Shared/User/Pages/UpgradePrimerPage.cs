/*
 * Fetches purchase options when the page appears and then binds to them; its command opens the
 * purchase page through Shell, or pops itself as a modal.
 */
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Shared.User.ViewModels.Purchase;
using Microsoft.Extensions.DependencyInjection;
using Lorrivik.Logging.Loggers.Mobile;

namespace EveryDollar.Shared.User.Pages;

public partial class UpgradePrimerPage : ContentPage
{
	private readonly IUpgradeViewModel viewModel = Startup.ServiceProvider.GetRequiredService<IUpgradeViewModel>();

	public UpgradePrimerPage()
	{
		StartFreeTrialCommand = new AsyncRelayCommand(StartFreeTrialAsync);
		InitializeComponent();
	}

	public IAsyncRelayCommand StartFreeTrialCommand { get; }

	public string UpgradeText => viewModel.TrialAvailable ? "Start Free Trial" : "Upgrade Now";

	protected override async void OnAppearing()
	{
		base.OnAppearing();
		try
		{
			await viewModel.FetchPurchaseOptionsAsync();
		}
		catch (Exception ex)
		{
			LoggingExtensions.LogException(ex);
		}
		// Set after the fetch, even when it fails, so bindings read options only once loading
		// ends.
		BindingContext = viewModel;
	}

	private async Task StartFreeTrialAsync()
	{
		// Without Shell, it closes the page from the modal stack instead of navigating.
		if (Shell.Current == null)
		{
			await Navigation.PopModalAsync();
			return;
		}
		await Shell.Current.GoToAsync("UpgradePurchasePage");
	}
}
