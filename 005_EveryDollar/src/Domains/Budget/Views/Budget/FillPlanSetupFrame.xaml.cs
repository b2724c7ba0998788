/*
 * A card whose tap command uses Shell navigation to open a trial primer or the paycheck planning
 * page, depending on a feature flag, with any failure handled by the app's error handler.
 */
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Common;
using EveryDollar.Shared.Controls;
using EveryDollar.Shared.ErrorHandling;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace EveryDollar.Domains.Budget.Views.Budget {
	public partial class FillPlanSetupFrame : LorrivikCard {
		private readonly IAppFeatures appFeatures;

		public FillPlanSetupFrame() {
			// Built before InitializeComponent so a XAML binding to this get-only, non-notifying
			// property finds a command already set.
			FrameTappedCommand = new AsyncRelayCommand(
				OnFrameTappedAsync);

			InitializeComponent();

			// GetRequiredService throws if IAppFeatures is not registered.
			appFeatures = Startup.ServiceProvider.GetRequiredService<IAppFeatures>();
		}

		public IAsyncRelayCommand FrameTappedCommand { get; }

		private async Task OnFrameTappedAsync(CancellationToken cancellationToken) {
			await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () => {
				// The flag is read on every tap, so a change applies on the next tap.
				if (appFeatures.IsUpgradeFlowEnabled) {
					await Shell.Current.GoToAsync("PaycheckPlanningTrialPrimer");
				}
				else {
					await Shell.Current.GoToAsync("PaycheckPlanningPage");
				}
			});
		}
	}
}
