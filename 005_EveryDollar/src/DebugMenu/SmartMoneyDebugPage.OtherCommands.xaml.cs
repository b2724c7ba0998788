/*
 * Debug commands for the smart money pages: through [RelayCommand], each method becomes a
 * generated command, named with the Async suffix dropped and Command appended, that resets the
 * view model's onboarding-survey flag or opens a view through _navigationService.
 */
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Domains.Navigation.Application.ViewModels;
using EveryDollar.Domains.Navigation.Application.Views;
using EveryDollar.Domains.Navigation.Services;
using System;
using EveryDollar.Domains.SmartMoney.ViewModels;

namespace EveryDollar.DebugMenu;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class SmartMoneyDebugPage : ContentPage
{
	#region Commands

	[RelayCommand]
	private async Task ClearHasTakenSmartMoneyOnboardingSurveyAsync()
	{
		// Only the flag on _viewModel is reset; no navigation follows.
		_viewModel.HasTakenSmartMoneyOnboardingSurvey = false;
	}

	[RelayCommand]
	private async Task SmartMoneyOptInPageAsync()
	{
        // The opt-in view is pushed as a modal page, unlike the two debt-free-date views below,
        // which use PushPageAsync.
        await _navigationService.PushModalPageAsync<SmartMoneyOptInView>();
	}

	[RelayCommand]
	private async Task AllRecommendationsDebtFreeDatePageAsync()
	{
        await _navigationService.PushPageAsync<SmartMoneyAllRecommendationsDebtFreeDateView>();
    }

	[RelayCommand]
	private async Task CommittedRecommendationsDebtFreeDatePageAsync()
	{
        await _navigationService.PushPageAsync<SmartMoneyCommittedRecommendationsDebtFreeDateView>();
    }
	#endregion
}
