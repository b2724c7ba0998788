/*
 * Runs the recommendations loading step: it marks the onboarding survey as taken, loads
 * recommendations, and keeps the loading screen up for at least MinimumLoadTimeMs.
 */
using EveryDollar.Common;
using EveryDollar.Domains.SmartMoney.Models;
using System;
using System.Threading.Tasks;

namespace EveryDollar.Domains.SmartMoney.ViewModels
{
	public class SmartMovesLoadingViewModel
	{
		//Minimum time the loading screen takes to fully load in milliseconds
		private const int MinimumLoadTimeMs = 3000;

		private readonly IRecommendationsModel recommendationsModel;
		private readonly ISettingsRepository settingsRepository;

		public SmartMovesLoadingViewModel(IRecommendationsModel recommendationsModel, ISettingsRepository settingsRepository)
		{
			this.recommendationsModel = recommendationsModel;
			this.settingsRepository = settingsRepository;
		}

		public async Task LoadRecommendationsAsync()
		{
			// WhenAll runs the three tasks concurrently, so the call finishes after the slowest of
			// them, which is at least 3000 ms, and a fault in any task surfaces only once all
			// three have completed.
			await Task.WhenAll([
				settingsRepository.SetHasTakenSmartMoneyOnboardingSurvey(true),
				recommendationsModel.LoadAsync(System.Threading.CancellationToken.None),
				Task.Delay(MinimumLoadTimeMs)
			]);
		}
	}
}
