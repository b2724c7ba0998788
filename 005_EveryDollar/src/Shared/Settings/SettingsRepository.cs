/*
 * Exposes app settings as observable properties, backed by a local key-value store and, for two
 * flags, a remote preference client. InitializeSettingsAsync must run first: it copies stored
 * values into cached fields, loads the debug flags and then fetches remote preferences. Until it
 * runs, IsSmartMoneyPreviewEnabled dereferences a null flags object. Most Set methods save to the
 * store and only then update the cached property, which raises PropertyChanged through
 * SetProperty. Some properties have no cached field and read the store on every get.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Common;
using EveryDollar.Shared.Settings.Remote;

namespace EveryDollar.Shared.Settings;

public class SettingsRepository : ObservableObject, ISettingsRepository
{
    private ILocalDataService _localDataService;
    private IDeviceSettings _deviceSettingsService;
    private IUserPreferenceClient _userPreferencesServiceClient;
    /// <summary>
    /// Cached copies of stored values, filled by InitializeSettingsAsync and changed only through
    /// their properties so that change notifications fire.
    /// </summary>
    private bool _hasDisplayWholeNumberUserPreference;
    private bool _hasPreviouslyShownOnboarding;
    private bool _hasSeenSmartMoneyEnrollmentOpportunity;
    private bool _hasTakenSmartMoneyOnboardingSurvey;
    private bool _isSafeToSpendEnabled;
    private bool _isPaycheckPlanningVisible;
    private bool _isDashboardEnabled;
    private bool _isRatingAlertDisabled;
    private bool _hasSeenOneTapModal;
    private DebugFeatureFlags _debugFeatureFlags;

    public SettingsRepository(
        ILocalDataService localDataService,
        IDeviceSettings deviceSettingsService,
        IUserPreferenceClient userPreferencesServiceClient)
    {
        _localDataService = localDataService;
        _deviceSettingsService = deviceSettingsService;
        _userPreferencesServiceClient = userPreferencesServiceClient;
    }

    /// <summary>
    /// Queries the device on every read and waits synchronously for the task, so a read blocks the
    /// calling thread until the check completes.
    /// </summary>
    public bool NotificationsEnabled => _deviceSettingsService.NotificationsEnabledAsync().Result;

    public bool HasDisplayWholeNumberUserPreference { get => _hasDisplayWholeNumberUserPreference; private set => SetProperty(ref _hasDisplayWholeNumberUserPreference, value); }
    public bool IsSafeToSpendEnabled { get => _isSafeToSpendEnabled; private set => SetProperty(ref _isSafeToSpendEnabled, value); }
    public bool IsPaycheckPlanningVisible { get => _isPaycheckPlanningVisible; private set => SetProperty(ref _isPaycheckPlanningVisible, value); }
    public bool HasPreviouslyShownOnboarding { get => _hasPreviouslyShownOnboarding; private set => SetProperty(ref _hasPreviouslyShownOnboarding, value); }
    public bool HasSeenSmartMoneyEnrollmentOpportunity { get => _hasSeenSmartMoneyEnrollmentOpportunity; private set => SetProperty(ref _hasSeenSmartMoneyEnrollmentOpportunity, value); }
    public bool HasTakenSmartMoneyOnboardingSurvey { get => _hasTakenSmartMoneyOnboardingSurvey; private set => SetProperty(ref _hasTakenSmartMoneyOnboardingSurvey, value); }

    public int CurrentBudgetViewStateIndex
    {
        get
        {
            // TryLoad's success flag is discarded, so a missing key yields whatever the failed
            // load leaves in the out value rather than an error.
            _localDataService.TryLoad<int>("CurrentBudgetViewState", out var idx);
            return idx;
        }
    }

    public DateTime? DateModalLastSeen
    {
        get
        {
            // Only a successful load produces a date; a missing key gives null, so callers can
            // tell that no date was ever recorded.
            if (_localDataService.TryLoad<DateTime>("ModalLastSeenDate", out var date))
            {
                return date;
            }

            return null;
        }
    }

    public bool IsDashboardEnabled { get => _isDashboardEnabled; private set => SetProperty(ref _isDashboardEnabled, value); }

    public bool IsRatingAlertDisabled
    {
        get => _isRatingAlertDisabled;
        // This public setter updates the cached value and raises a change but does not persist;
        // SetIsRatingAlertDisabled is the path that also saves.
        set => SetProperty(ref _isRatingAlertDisabled, value);
    }

    public bool IsSmartMoneyPreviewEnabled => DebugFeatureFlags.IsSmartMoneyPreviewEnabled;

    public bool HasSeenOneTapModal
    {
        get => _hasSeenOneTapModal;
        private set => SetProperty(ref _hasSeenOneTapModal, value);
    }

    public bool BudgetVirtualListViewEnabled
    {
        get
        {
            _localDataService.TryLoad<bool>("BudgetVirtualListViewEnabled", out var enabled);
            return enabled;
        }
    }

    private DebugFeatureFlags DebugFeatureFlags
    {
        get => _debugFeatureFlags;
        set
        {
            // Replacing the flags object also changes IsSmartMoneyPreviewEnabled, so a
            // notification for it is raised too; changing a property on the existing object does
            // not pass through here.
            if (SetProperty(ref _debugFeatureFlags, value))
            {
                OnPropertyChanged(nameof(IsSmartMoneyPreviewEnabled));
            }
        }
    }

    public int TrackedTransactionCount
    {
        get
        {
            // The key comes from nameof, so renaming the property changes the storage key and
            // leaves earlier counts unread.
            _localDataService.TryLoad<int>(nameof(TrackedTransactionCount), out var count);
            return count;
        }
        set
        {
            if (TrackedTransactionCount != value)
            {
                var previousValue = TrackedTransactionCount;
                // SetProperty works on a local copy only to raise PropertyChanged for this
                // property, because the real value lives in the store; the save below is started
                // but not awaited.
                if (SetProperty(ref previousValue, value))
                {
                    _localDataService.SaveAsync(nameof(TrackedTransactionCount), value).ConfigureAwait(false);
                }
            }
        }
    }

    public DateTime? LastRatingAlertDate
    {
        get
        {
            // DateTime.MinValue is the stored marker for no date, so both a missing key and a
            // stored MinValue read as null.
            if (_localDataService.TryLoad<DateTime>("LastRatingAlertDate", out var ratingAlertDate)
                && ratingAlertDate != DateTime.MinValue)
            {
                return ratingAlertDate;
            }

            return null;
        }
        private set
        {
            // Null is mapped to MinValue before comparing and saving. Example: with MinValue
            // stored, previousValue is null; setting MinValue compares null with MinValue, finds
            // them unequal, and saves MinValue again.
            var newDate = value ?? DateTime.MinValue;
            var previousValue = LastRatingAlertDate;
            if (SetProperty(ref previousValue, newDate))
            {
                _localDataService.SaveAsync("LastRatingAlertDate", newDate).ConfigureAwait(false);
            }
        }
    }

    public async Task ClearLastRatingAlertDateAsync()
    {
        // The setter raises the change and starts an unawaited save; the awaited save below lets
        // the caller wait until MinValue is written.
        LastRatingAlertDate = DateTime.MinValue;

        await _localDataService.SaveAsync("LastRatingAlertDate", DateTime.MinValue);
    }

    public async Task IncrementTrackedTransactionCountAsync()
    {
        // Example: a stored count of 4 becomes 5. The setter raises the change and starts one save
        // of 5, and the awaited save writes 5 again, so this task completes only after the value
        // is stored.
        var updatedCount = TrackedTransactionCount + 1;

        TrackedTransactionCount = updatedCount;
        await _localDataService.SaveAsync(nameof(TrackedTransactionCount), updatedCount);
    }

    public async Task SetLastRatingAlertDateAsync(DateTime date)
    {
        LastRatingAlertDate = date;

        await _localDataService.SaveAsync("LastRatingAlertDate", date);
    }

    public async Task SetDateModalLastSeen(DateTime dateModalLastSeen)
    {
        // DateModalLastSeen has no cached field, so the notification is raised by hand after the
        // save and listeners then reread the stored date.
        await _localDataService.SaveAsync("ModalLastSeenDate", dateModalLastSeen);

        OnPropertyChanged(nameof(DateModalLastSeen));
    }

    public async Task InitializeSettingsAsync(UserPlatformType platformType, CancellationToken cancellationToken)
    {
        // These local loads run synchronously before the first await, so they are assigned even if
        // the remote fetch below is slow, cancelled or fails.
        HasDisplayWholeNumberUserPreference = LoadHasDisplayWholeNumberUserPreference(platformType);
        HasPreviouslyShownOnboarding = LoadHasPreviouslyShownOnboarding();
        HasSeenSmartMoneyEnrollmentOpportunity = LoadHasSeenSmartMoneyEnrollmentOpportunity();
        HasTakenSmartMoneyOnboardingSurvey = LoadHasTakenSmartMoneyOnboardingSurvey();
        IsDashboardEnabled = LoadIsDashboardEnabled();
        IsRatingAlertDisabled = LoadIsRatingAlertDisabled();
        HasSeenOneTapModal = LoadHasPreviouslySeenOneTapModal();
        DebugFeatureFlags = LoadDebugFeatureFlags();
        await LoadRemotePreferencesAsync(cancellationToken);
    }

    public bool HasPreviouslyAllowedPushNotifications()
    {
        _localDataService.TryLoad<bool>("PreviouslyEnabledPushNotifications", out var result);
        return result;
    }

    public bool HasPreviouslyShownNotificationPrimer()
    {
        _localDataService.TryLoad<bool>("PreviouslyShownNotificationPrimer", out var result);
        return result;
    }

    /// <summary>
    /// The push and primer flags have no cached property and raise no change; their Has methods
    /// read the store directly each time.
    /// </summary>
    public async Task SetPreviouslyAllowedPushNotifications(bool setValue = true)
    {
        await _localDataService.SaveAsync("PreviouslyEnabledPushNotifications", setValue);
    }

    public async Task SetPreviouslyShownOnboarding(bool setValue = true)
    {
        // Saving before assigning means a save that throws leaves the cached property unchanged,
        // in step with the store.
        await _localDataService.SaveAsync("PreviouslyShownOnboarding", setValue);
        HasPreviouslyShownOnboarding = setValue;
    }

    public async Task SetHasSeenSmartMoneyEnrollmentOpportunity(bool setValue = true)
    {
        await _localDataService.SaveAsync("HasSeenSmartMoneyEnrollmentOpportunity", setValue);
        HasSeenSmartMoneyEnrollmentOpportunity = setValue;
    }

    public async Task SetHasTakenSmartMoneyOnboardingSurvey(bool setValue = true)
    {
        await _localDataService.SaveAsync("HasTakenSmartMoneyOnboardingSurvey", setValue);
        HasTakenSmartMoneyOnboardingSurvey = setValue;
    }

    public async Task SetPreviouslyShownNotificationPrimer(bool setValue = true)
    {
        await _localDataService.SaveAsync("PreviouslyShownNotificationPrimer", setValue);
    }

    public async Task SetSafeToSpendEnabledAsync(bool setValue, CancellationToken cancellationToken)
    {
        var previousValue = IsSafeToSpendEnabled;
        // Optimistic update: the property changes and notifies at once, then the server save runs,
        // and on failure the old value is restored with a second notification. Example: false is
        // set to true, the call fails, and the property returns to false.
        IsSafeToSpendEnabled = setValue;

        if (!await SaveUserPreferencesAsync(cancellationToken))
        {
            IsSafeToSpendEnabled = previousValue;
        }
    }

    public async Task SetPaycheckPlanningVisibleAsync(bool setValue, CancellationToken cancellationToken)
    {
        var previousValue = IsPaycheckPlanningVisible;
        IsPaycheckPlanningVisible = setValue;

        if (!await SaveUserPreferencesAsync(cancellationToken))
        {
            IsPaycheckPlanningVisible = previousValue;
        }
    }

    public Task SetCurrentBudgetViewStateIndexAsync(int viewStateIndex, CancellationToken cancellationToken)
    {
        // Returns the store's task directly and raises no change; CurrentBudgetViewStateIndex
        // picks up the new index on its next get.
        return _localDataService.SaveAsync("CurrentBudgetViewState", viewStateIndex);
    }

    public async Task SetDisplayWholeNumberUserPreference(bool setValue = true)
    {
        await _localDataService.SaveAsync("DisplayWholeNumberUserPreference", setValue);
        HasDisplayWholeNumberUserPreference = setValue;
    }

    public async Task SetIsRatingAlertDisabled(bool setValue)
    {
        await _localDataService.SaveAsync("IsRatingAlertDisabled", setValue);
        IsRatingAlertDisabled = setValue;
    }

    public async Task SetIsSmartMoneyPreviewEnabledAsync(bool setValue)
    {
        // Mutates the existing flags object in place, so the DebugFeatureFlags setter and its
        // IsSmartMoneyPreviewEnabled notification do not run. SaveDebugFeatureFlagsAsync then
        // persists the whole object and raises a change for DebugFeatureFlags.
        DebugFeatureFlags.IsSmartMoneyPreviewEnabled = setValue;
        await SaveDebugFeatureFlagsAsync();
    }

    public async Task SetHasSeenOneTapModal(bool setValue)
    {
        await _localDataService.SaveAsync("HasPreviouslySeenOneTapModal", setValue);
        HasSeenOneTapModal = setValue;
    }

    public async Task SetIsDashboardEnabled(bool setValue)
    {
        // The store key here is IsUserInDashboardVariant, not the property name, and
        // LoadIsDashboardEnabled reads the same key.
        await _localDataService.SaveAsync("IsUserInDashboardVariant", setValue);
        IsDashboardEnabled = setValue;
    }

    private bool LoadHasDisplayWholeNumberUserPreference(UserPlatformType devicePlatform)
    {
        if (_localDataService.TryLoad<bool>("DisplayWholeNumberUserPreference", out var value))
        {
            return value;
        }

        // With no stored choice, the default depends on platform: iOS starts with whole-number
        // display off, and every other platform type starts with it on.
        return devicePlatform != UserPlatformType.Ios;
    }

    private bool LoadHasPreviouslyShownOnboarding()
    {
        _localDataService.TryLoad<bool>("PreviouslyShownOnboarding", out var value);
        return value;
    }

    private bool LoadHasSeenSmartMoneyEnrollmentOpportunity()
    {
        _localDataService.TryLoad<bool>(nameof(HasSeenSmartMoneyEnrollmentOpportunity), out var value);
        return value;
    }

    private bool LoadHasTakenSmartMoneyOnboardingSurvey()
    {
        _localDataService.TryLoad<bool>(nameof(HasTakenSmartMoneyOnboardingSurvey), out var value);
        return value;
    }

    private bool LoadIsDashboardEnabled()
    {
        _localDataService.TryLoad<bool>("IsUserInDashboardVariant", out var value);
        return value;
    }

    private bool LoadIsRatingAlertDisabled()
    {
        _localDataService.TryLoad<bool>("IsRatingAlertDisabled", out var value);
        return value;
    }

    private bool LoadHasPreviouslySeenOneTapModal()
    {
        _localDataService.TryLoad<bool>("HasPreviouslySeenOneTapModal", out var value);
        return value;
    }

    private DebugFeatureFlags LoadDebugFeatureFlags()
    {
        _localDataService.TryLoad<DebugFeatureFlags>("DebugFeatureFlags", out var flags);
        // A missing or null stored value falls back to a new flags object, so the cached flags are
        // not null after initialization.
        return flags ?? new DebugFeatureFlags();
    }

    private async Task<bool> SaveUserPreferencesAsync(CancellationToken cancellationToken)
    {
        try
        {
            // Both remote flags are sent together from the current cached values, so the caller's
            // new value must already be assigned when this runs.
            var preferences = new UserPreference
            {
                SafeToSpend = IsSafeToSpendEnabled,
                PaycheckPlanning = IsPaycheckPlanningVisible
            };

            var response = await _userPreferencesServiceClient.UpdatePreferencesAsync(preferences, cancellationToken);

            return response.IsSuccessful;
        }
        catch (Exception)
        {
            return false;
        }
    }

    private async Task LoadRemotePreferencesAsync(CancellationToken cancellationToken)
    {
        UserPreference preferences;

        try
        {
            // A null Content or any exception falls back to a new UserPreference with both flags
            // false, so these two properties read false whenever the remote values could not be
            // fetched.
            preferences = (await _userPreferencesServiceClient.GetPreferencesAsync(cancellationToken)).Content
                ?? new UserPreference();
        }
        catch (Exception)
        {
            preferences = new UserPreference();
        }

        IsSafeToSpendEnabled = preferences.SafeToSpend;
        IsPaycheckPlanningVisible = preferences.PaycheckPlanning;
    }

    private async Task SaveDebugFeatureFlagsAsync()
    {
        await _localDataService.SaveAsync("DebugFeatureFlags", DebugFeatureFlags);

        OnPropertyChanged(nameof(DebugFeatureFlags));
    }
}
