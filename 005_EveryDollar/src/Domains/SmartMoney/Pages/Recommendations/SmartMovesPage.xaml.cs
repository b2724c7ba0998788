/*
 * Shows recommendation cards bound to a SmartMovesListViewModel resolved from the app's service
 * provider. Each time the page appears it adds top margin on shorter displays. Tapping a card
 * navigates to a details route carrying that card's recommendation id.
 */
using EveryDollar.Domains.SmartMoney.ViewModels;
using EveryDollar.Shared.ErrorHandling;

using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Devices;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls.Shapes;

namespace EveryDollar.Domains.SmartMoney.Pages.Recommendations;

public partial class SmartMovesPage : ContentPage
{
	public SmartMovesPage()
	{
		this.InitializeComponent();
		this.BindingContext = Startup.ServiceProvider.GetRequiredService<SmartMovesListViewModel>();
	}
	protected override void OnAppearing()
	{
		base.OnAppearing();
		this.UpdateTopSpacingForSmallDevices();
	}

	private void UpdateTopSpacingForSmallDevices()
	{
		var display = DeviceDisplay.MainDisplayInfo;
		// Height is in physical pixels, so a 1920-pixel screen still gets the 24-unit margin.
		if (display.Height <= 1920)
		{
			this.ContainerRef.Margin = new Thickness(0, 24, 0, 0);
		}
	}

	private async void GoToDetails(object sender, EventArgs eventArgs)
	{
		if (sender is View view &&
			view.BindingContext is RecommendationListCardViewModel viewModel)
		{
			await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
			{
				// A null Recommendation interpolates to an empty RecommendationId value.
				await Shell.Current.GoToAsync($"RecommendationDetailsPage?RecommendationId={viewModel.Recommendation?.Id}");
			});
		}
	}
}
