/*
 * Exposes the settings page's switches as read-through properties over the settings repository and
 * the app feature flags, and saves changes back through the repository. Each setter awaits the
 * save before it raises the matching property change, so bindings re-read the value only once it
 * is stored; if the save throws, no change is raised. Manage subscription opens the configured
 * address in the authenticated web view page.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Common;
using EveryDollar.Configuration;

namespace EveryDollar.Domains.Profile.ViewModels;

/// <summary>
/// The settings page: notification, whole-number, paycheck-planning and safe-to-spend preferences,
/// kept by the settings repository (local data and the user preferences on the server).
/// </summary>
public partial class SettingsViewModel : ObservableObject
{
    private readonly ISettingsRepository settingsRepository;
    private readonly IAppFeatures appFeatures;
    private readonly EnvironmentSettings environmentSettings;

    public SettingsViewModel(ISettingsRepository settingsRepository, IAppFeatures appFeatures, EnvironmentSettings environmentSettings)
    {
        this.settingsRepository = settingsRepository;
        this.appFeatures = appFeatures;
        this.environmentSettings = environmentSettings;
    }

    public bool NotificationsEnabled => settingsRepository.NotificationsEnabled;

    /// <summary>
    /// These properties read the repository on every get; nothing in this class caches a value.
    /// </summary>
    public bool HasDisplayWholeNumberUserPreference => settingsRepository.HasDisplayWholeNumberUserPreference;

    public bool IsSafeToSpendUserPreference => settingsRepository.IsSafeToSpendEnabled;

    public bool IsPaycheckPlanningVisible => settingsRepository.IsPaycheckPlanningVisible;

    /// <summary>
    /// Feature flags come from app features and are read-only here; nothing in this class raises
    /// changes for them.
    /// </summary>
    public bool IsPaycheckPlanningAvailable => appFeatures.IsPaycheckPlanningAvailable;

    public bool IsSmartMoneyEnabled => appFeatures.IsSmartMoneyEnabled;

    public bool IsManageSubscriptionVisible => appFeatures.IsManageSubscriptionEnabled;

    public bool HasPreviouslyAllowedPushNotifications() => settingsRepository.HasPreviouslyAllowedPushNotifications();

    public Task SetPreviouslyAllowedPushNotifications(bool value) => settingsRepository.SetPreviouslyAllowedPushNotifications(value);

    public async Task SetDisplayWholeNumberUserPreference(bool value)
    {
        await settingsRepository.SetDisplayWholeNumberUserPreference(value);
        OnPropertyChanged(nameof(HasDisplayWholeNumberUserPreference));
    }

    public async Task SetIsSafeToSpendUserPreference(bool value, CancellationToken cancellationToken)
    {
        await settingsRepository.SetSafeToSpendEnabledAsync(value, cancellationToken);
        OnPropertyChanged(nameof(IsSafeToSpendUserPreference));
    }

    public async Task SetIsPaycheckPlanningVisible(bool value, CancellationToken cancellationToken)
    {
        await settingsRepository.SetPaycheckPlanningVisibleAsync(value, cancellationToken);
        OnPropertyChanged(nameof(IsPaycheckPlanningVisible));
    }

    /// <summary>
    /// The toolkit generates ManageSubscriptionCommand from this method, dropping the Async suffix,
    /// for the page to bind to.
    /// </summary>
    [RelayCommand]
    private async Task ManageSubscriptionAsync()
        => await Shell.Current.GoToAsync($"AuthenticatedWebViewPage?Source={environmentSettings.ManageSubscriptionUri}");
}
