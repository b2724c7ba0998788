/*
 * Debug commands that each set one value in the settings repository. The RelayCommand attribute
 * turns each private method into a generated command.
 */
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Common;

namespace EveryDollar.DebugMenu.ViewModels
{
    public partial class LocalStorageDebugViewModel : ObservableObject
    {
        private readonly ISettingsRepository _settingsRepository;

        public LocalStorageDebugViewModel(ISettingsRepository settingsRepository)
        {
            _settingsRepository = settingsRepository;
        }

        /// <summary>
        /// The true and false commands let the one-tap modal flag be set either way without editing
        /// storage.
        /// </summary>
        [RelayCommand]
        private void SetHasSeenOneTapTrue()
        {
            _settingsRepository.SetHasSeenOneTapModal(true);
        }

        [RelayCommand]
        private void SetHasSeenOneTapFalse()
        {
            _settingsRepository.SetHasSeenOneTapModal(false);
        }

        [RelayCommand]
        private Task ClearLastRatingAlertDateAsync()
        {
            _settingsRepository.ClearLastRatingAlertDateAsync();
            return Task.CompletedTask;
        }

        [RelayCommand]
        private void SetTrackedTransactionCountToNine()
        {
            // Sets the tracked count directly through the property setter, with no async call.
            _settingsRepository.TrackedTransactionCount = 9;
        }
    }
}
