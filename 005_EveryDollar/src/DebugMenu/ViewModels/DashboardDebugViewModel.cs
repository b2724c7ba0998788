/*
 * Debug screen state for the dashboard setting and the smart money opt-in. InitializeAsync loads
 * both from their stores, the update and toggle methods write them back, and SoftReloadCommand
 * swaps in a new loading page.
 */
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Common;
using EveryDollar.Common.SmartMoney;
using EveryDollar.Loading;
using EveryDollar.Shared.ErrorHandling;

namespace EveryDollar.DebugMenu.ViewModels
{
    public partial class DashboardDebugViewModel : ObservableObject
    {
        private readonly ISettingsRepository _settingsRepository;
        private readonly ISmartMoneyEnrollmentModel _smartMoneyEnrollmentModel;

        public DashboardDebugViewModel(ISettingsRepository settingsRepository, ISmartMoneyEnrollmentModel smartMoneyEnrollmentModel)
        {
            _settingsRepository = settingsRepository;
            _smartMoneyEnrollmentModel = smartMoneyEnrollmentModel;
        }

        /// <summary>
        /// Both flags are derived from CurrentDashboardVariant, and the attributes on that field
        /// raise change events for them whenever it changes.
        /// </summary>
        public bool IsDashboardVariant => CurrentDashboardVariant == "Dashboard";
        public bool IsNoDashboardVariant => CurrentDashboardVariant == "NoDashboard";

        [ObservableProperty]
        private bool isSmartMoneyOptedIn;

        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(IsDashboardVariant))]
        [NotifyPropertyChangedFor(nameof(IsNoDashboardVariant))]
        private string? currentDashboardVariant;

        /// <summary>
        /// Completes synchronously; it only copies current values into the observable properties.
        /// </summary>
        public Task InitializeAsync()
        {
            IsSmartMoneyOptedIn = _smartMoneyEnrollmentModel.IsOptedIn;
            CurrentDashboardVariant = GetCurrentDashboardVariant();
            return Task.CompletedTask;
        }

        public async Task UpdateDashboardVariantAsync(string variant)
        {
            // An exception from the settings write skips the assignment below, so the shown
            // variant stays as it was.
            await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
            {
                // Any other string writes nothing but is still stored as current, and then both
                // IsDashboardVariant and IsNoDashboardVariant read false.
                switch (variant)
                {
                    case "Dashboard":
                        await _settingsRepository.SetIsDashboardEnabled(true);
                        break;
                    case "NoDashboard":
                        await _settingsRepository.SetIsDashboardEnabled(false);
                        break;
                }

                CurrentDashboardVariant = variant;
            });
        }

        [RelayCommand]
        private static void SoftReload()
        {
            // Replaces the whole main page with a new LoadingPage rather than reloading in place.
            Microsoft.Maui.Controls.Application.Current.MainPage = new LoadingPage();
        }

        private string GetCurrentDashboardVariant()
        {
            if (!_settingsRepository.IsDashboardEnabled)
            {
                return "NoDashboard";
            }

            return "Dashboard";
        }

        public async Task ToggleSmartMoneyOptInAsync()
        {
            // Saves whatever IsSmartMoneyOptedIn holds at call time, so it should be called after
            // the property has taken the new value.
            await _smartMoneyEnrollmentModel.SaveAsync(IsSmartMoneyOptedIn, CancellationToken.None);
        }
    }
}
