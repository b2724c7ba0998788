/*
 * Exposes the whole-number display preference from the settings repository and writes it back
 * through the same repository. The constructor subscribes to the repository's change event so this
 * property is re-raised when the setting changes. Dispose removes that handler.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Common;

namespace EveryDollar.Domains.SmartMoney.ViewModels;

public sealed partial class SmartMoneyPreferencesViewModel : ObservableObject, IDisposable
{
    private readonly ISettingsRepository settingsRepository;

    public SmartMoneyPreferencesViewModel(ISettingsRepository settingsRepository)
    {
        this.settingsRepository = settingsRepository;
        this.settingsRepository.PropertyChanged += OnSettingsRepositoryPropertyChanged;
    }

    public bool HasDisplayWholeNumberUserPreference => settingsRepository.HasDisplayWholeNumberUserPreference;

    /// <summary>
    /// Called without an argument, this sets the preference to true.
    /// </summary>
    public async Task SetDisplayWholeNumberUserPreference(bool setValue = true)
    {
        await settingsRepository.SetDisplayWholeNumberUserPreference(setValue);
    }

    public void Dispose()
    {
        settingsRepository.PropertyChanged -= OnSettingsRepositoryPropertyChanged;
    }

    private void OnSettingsRepositoryPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        // Here nameof yields only the member name, which matches the name the repository raises.
        if (e.PropertyName == nameof(settingsRepository.HasDisplayWholeNumberUserPreference))
        {
            OnPropertyChanged(nameof(HasDisplayWholeNumberUserPreference));
        }
    }
}
