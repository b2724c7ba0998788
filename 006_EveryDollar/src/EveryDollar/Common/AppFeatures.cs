/*
 * Derives the app's feature switches from a user model, a settings repository, an Optimizely
 * feature-flag service and a SmartMoney enrollment model, computing each switch on read with no
 * cached state. The constructor subscribes to PropertyChanged on the user model, settings
 * repository and enrollment model. OnDependencyPropertyChanged looks the changed name up in the
 * table built by CreatePropertyActions and re-raises PropertyChanged for each switch listed there,
 * so bound views refresh. Dispose detaches those same three handlers. Switches backed by
 * Optimizely query the service on every read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Common.SmartMoney;
using EveryDollar.Common.User;
using LorrivikPlus.Optimizely;

namespace EveryDollar.Common;

public sealed class AppFeatures : ObservableObject, IAppFeatures
{
    /// <summary>
    /// Feature-flag keys passed to IsFeatureFlagEnabled; the string value, not the constant name,
    /// is what the service looks up.
    /// </summary>
    private const string PremiumSmartMoneyOptInKey = "everydollar_mobile_premium_smartmoney_opt_in_2";
    private const string PremiumSmartMoneyRecommendationsKey = "everydollar_mobile_premium_smartmoney_recommendations";
    private const string ShowUpgradePurchaseTestKeyv3 = "everydollar_mobile_upgrade_purchase_page_v4";
    private const string OneTapTransactionDetailKey = "everydollar_mobile_one_tap_transaction_detail";

    private readonly IUserModel userModel;
    private readonly IOptimizelyService optimizelyService;
    private readonly ISettingsRepository settingsRepository;
    private readonly ISmartMoneyEnrollmentModel smartMoneyEnrollmentModel;
    /// <summary>
    /// Maps a dependency property name to the action that re-raises the affected feature
    /// properties; built once in the constructor.
    /// </summary>
    private readonly Dictionary<string, Action> propertyChangeActions;

    public AppFeatures(IUserModel userModel,
        IOptimizelyService optimizelyService,
        ISettingsRepository settingsRepository,
        ISmartMoneyEnrollmentModel smartMoneyEnrollmentModel)
    {
        this.userModel = userModel;
        this.optimizelyService = optimizelyService;
        this.settingsRepository = settingsRepository;
        this.smartMoneyEnrollmentModel = smartMoneyEnrollmentModel;

        // The table is built before the subscriptions below, so an event raised as soon as a
        // handler is attached already finds it.
        this.propertyChangeActions = this.CreatePropertyActions();

        this.userModel.PropertyChanged += this.OnDependencyPropertyChanged;
        this.settingsRepository.PropertyChanged += this.OnDependencyPropertyChanged;
        this.smartMoneyEnrollmentModel.PropertyChanged += this.OnDependencyPropertyChanged;
    }

    /// <summary>
    /// True only for premium users whose settings have paycheck planning visible and safe-to-spend
    /// on; the property pattern also yields false when the repository reference is null.
    /// </summary>
    public bool IsSafeToSpendEnabled => this.userModel.IsPremium && this.settingsRepository is
    {
        IsPaycheckPlanningVisible: true,
        IsSafeToSpendEnabled: true
    };

    public bool IsFillSchedulesEnabled => this.userModel.IsPremium && this.settingsRepository.IsPaycheckPlanningVisible;
    public bool IsPaycheckPlanningEnabled => this.userModel.IsPremium && this.settingsRepository.IsPaycheckPlanningVisible;

    /// <summary>
    /// Inverse gating: non-premium users always get these, premium users only when paycheck
    /// planning is visible.
    /// </summary>
    public bool IsFillScheduleBudgetItemRowEnabled => !this.userModel.IsPremium || this.settingsRepository.IsPaycheckPlanningVisible;

    public bool IsPaycheckPlanningHeaderEnabled => !this.userModel.IsPremium || this.settingsRepository.IsPaycheckPlanningVisible;

    public bool IsWholeNumbersEnabled => this.settingsRepository.HasDisplayWholeNumberUserPreference;

    public bool IsDebtGuidanceEnabled => this.userModel.IsPremium;

    public bool IsUpgradeTakeoverEnabled
    {
        get
        {
            // Premium users never get the upgrade takeover; other users get it if the modal was
            // never seen or was last seen more than two whole days ago.
            if (this.userModel.IsPremium) { return false; }

            var dateModalLastSeen = this.settingsRepository.DateModalLastSeen;
            if (dateModalLastSeen is null) { return true; }

            // TimeSpan.Days counts whole days only: last seen 3 days ago gives 3 > 2, true; 2 days
            // ago gives false.
            return (DateTime.Today - dateModalLastSeen.Value).Days > 2;
        }
    }

    public bool IsScheduledRemindersEnabled => this.userModel.IsPremium;

    public bool IsInsightsEnabled => this.userModel.IsPremium;

    public bool IsBankConnectEnabled => this.userModel.IsPremium;

    public bool IsDashboardEnabled => this.settingsRepository.IsDashboardEnabled;

    /// <summary>
    /// Read from the flag service on every access rather than cached.
    /// </summary>
    public bool IsSmartMoneyOptInEnabled => this.optimizelyService.IsFeatureFlagEnabled(PremiumSmartMoneyOptInKey);

    public bool IsSmartMoneyRecommendationsEnabled => this.optimizelyService.IsFeatureFlagEnabled(PremiumSmartMoneyRecommendationsKey);

    /// <summary>
    /// Requires premium and opted-in, and a SmartDollar user also needs the SmartMoney preview
    /// setting; premium, SmartDollar, preview off and opted in gives false.
    /// </summary>
    public bool IsSmartMoneyEnabled => this.userModel.IsPremium && (!this.userModel.IsSmartDollar || this.settingsRepository.IsSmartMoneyPreviewEnabled) && this.smartMoneyEnrollmentModel.IsOptedIn;

    public bool AreTransactionSuggestionsEnabled => this.userModel.IsPremium;

    public bool IsPaycheckPlanningAvailable => this.userModel.IsPremium;

    public bool IsManageSubscriptionEnabled => this.userModel.IsPremium;

    /// <summary>
    /// The flag service is queried only when the user is premium, because &amp;&amp;
    /// short-circuits.
    /// </summary>
    public bool AreTransactionDetailSuggestionsEnabled => this.userModel.IsPremium && this.optimizelyService.IsFeatureFlagEnabled(OneTapTransactionDetailKey);

    public bool IsPremiumTagsEnabled => !this.userModel.IsPremium;

    public bool IsAdsEnabled => !this.userModel.IsPremium;

    public bool IsUpgradeFlowEnabled => !this.userModel.IsPremium;

    /// <summary>
    /// Same short-circuit pattern: the flag is only checked for non-premium users.
    /// </summary>
    public bool IsUpgradePurchaseTestEnabled => !this.userModel.IsPremium && this.optimizelyService.IsFeatureFlagEnabled(ShowUpgradePurchaseTestKeyv3);

    public bool HasSeenOneTapModal => this.settingsRepository.HasSeenOneTapModal;

    public bool IsGroupCoachingEnabled => this.userModel.IsPremium;

    public bool BudgetVirtualListViewEnabled => this.settingsRepository.BudgetVirtualListViewEnabled;
    public async Task SetIsDashboardEnabled(bool setValue)
    {
        // Writes through to the repository; listeners see IsDashboardEnabled change when the
        // repository raises PropertyChanged, which the table then forwards.
        await this.settingsRepository.SetIsDashboardEnabled(setValue);
    }

    /// <summary>
    /// Removes the three handlers added in the constructor; until it runs, the dependencies keep
    /// this instance referenced through their events.
    /// </summary>
    public void Dispose()
    {
        this.userModel.PropertyChanged -= this.OnDependencyPropertyChanged;
        this.settingsRepository.PropertyChanged -= this.OnDependencyPropertyChanged;
        this.smartMoneyEnrollmentModel.PropertyChanged -= this.OnDependencyPropertyChanged;
    }

    /// <summary>
    /// Only the property name is used and the sender is ignored, so a matching name from any of the
    /// three sources runs the same action; null or unlisted names do nothing.
    /// </summary>
    private void OnDependencyPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName != null &&
            this.propertyChangeActions.TryGetValue(e.PropertyName, out var action))
        {
            action();
        }
    }

    /// <summary>
    /// Keys are bare member names from nameof, without the source type. A switch that reads a
    /// dependency must be added to that dependency's entry here for bound views to refresh when it
    /// changes.
    /// </summary>
    private Dictionary<string, Action> CreatePropertyActions()
    {
        return new Dictionary<string, Action>
        {
            [nameof(ISettingsRepository.IsSafeToSpendEnabled)] = () => OnPropertyChanged(nameof(this.IsSafeToSpendEnabled)),
            [nameof(ISettingsRepository.IsPaycheckPlanningVisible)] = () =>
            {
                // Paycheck-planning visibility feeds safe-to-spend, fill schedules, paycheck
                // planning and the paycheck planning header.
                OnPropertyChanged(nameof(this.IsSafeToSpendEnabled));
                OnPropertyChanged(nameof(this.IsFillSchedulesEnabled));
                OnPropertyChanged(nameof(this.IsPaycheckPlanningEnabled));
                OnPropertyChanged(nameof(this.IsPaycheckPlanningHeaderEnabled));
            },
            [nameof(ISettingsRepository.HasDisplayWholeNumberUserPreference)] = () => OnPropertyChanged(nameof(this.IsWholeNumbersEnabled)),
            [nameof(ISettingsRepository.IsDashboardEnabled)] = () => OnPropertyChanged(nameof(this.IsDashboardEnabled)),
            [nameof(ISettingsRepository.HasSeenOneTapModal)] = () => OnPropertyChanged(nameof(this.HasSeenOneTapModal)),
            [nameof(ISettingsRepository.IsSmartMoneyPreviewEnabled)] = () => OnPropertyChanged(nameof(this.IsSmartMoneyEnabled)),
            [nameof(ISettingsRepository.DateModalLastSeen)] = () => OnPropertyChanged(nameof(this.IsUpgradeTakeoverEnabled)),
            [nameof(IUserModel.IsPremium)] = () =>
            {
                // Premium status feeds most switches, so its change re-raises the premium-gated
                // ones, including inverse ones like IsAdsEnabled and the date-based
                // IsUpgradeTakeoverEnabled.
                OnPropertyChanged(nameof(this.IsSafeToSpendEnabled));
                OnPropertyChanged(nameof(this.IsFillSchedulesEnabled));
                OnPropertyChanged(nameof(this.IsPaycheckPlanningEnabled));
                OnPropertyChanged(nameof(this.IsPaycheckPlanningAvailable));
                OnPropertyChanged(nameof(this.IsPaycheckPlanningHeaderEnabled));
                OnPropertyChanged(nameof(this.IsPremiumTagsEnabled));
                OnPropertyChanged(nameof(this.IsDebtGuidanceEnabled));
                OnPropertyChanged(nameof(this.IsUpgradeFlowEnabled));
                OnPropertyChanged(nameof(this.IsScheduledRemindersEnabled));
                OnPropertyChanged(nameof(this.IsInsightsEnabled));
                OnPropertyChanged(nameof(this.IsBankConnectEnabled));
                OnPropertyChanged(nameof(this.IsSmartMoneyEnabled));
                OnPropertyChanged(nameof(this.AreTransactionSuggestionsEnabled));
                OnPropertyChanged(nameof(this.IsManageSubscriptionEnabled));
                OnPropertyChanged(nameof(this.IsGroupCoachingEnabled));
                OnPropertyChanged(nameof(this.IsUpgradeTakeoverEnabled));
                OnPropertyChanged(nameof(this.IsAdsEnabled));
            },
            [nameof(IUserModel.IsSmartDollar)] = () => OnPropertyChanged(nameof(this.IsSmartMoneyEnabled)),
            [nameof(ISmartMoneyEnrollmentModel.IsOptedIn)] = () => OnPropertyChanged(nameof(this.IsSmartMoneyEnabled))
        };
    }
}
