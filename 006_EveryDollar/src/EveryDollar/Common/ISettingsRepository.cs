/*
 * Declares app settings as read-only properties, most of them booleans, that raise property-change
 * notifications and are changed through Set methods returning tasks. InitializeSettingsAsync takes
 * the user's platform type and a cancellation token; besides it, only three setters accept a
 * token.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;

namespace EveryDollar.Common;

public interface ISettingsRepository : INotifyPropertyChanged
{
    bool NotificationsEnabled { get; }
    bool HasDisplayWholeNumberUserPreference { get; }
    bool IsSafeToSpendEnabled { get; }
    bool IsPaycheckPlanningVisible { get; }
    int CurrentBudgetViewStateIndex { get; }
    /// <summary>
    /// Writable directly and also through IncrementTrackedTransactionCountAsync, so the count has
    /// two update paths.
    /// </summary>
    int TrackedTransactionCount { get; set; }
    DateTime? LastRatingAlertDate { get; }
    DateTime? DateModalLastSeen { get; }
    bool HasPreviouslyShownOnboarding { get; }
    bool HasSeenSmartMoneyEnrollmentOpportunity { get; }
    bool HasTakenSmartMoneyOnboardingSurvey { get; }
    bool BudgetVirtualListViewEnabled { get; }
    bool IsDashboardEnabled { get; }
    bool IsSmartMoneyPreviewEnabled { get; }
    bool HasSeenOneTapModal { get; }
    /// <summary>
    /// Writable directly and also through the task-returning SetIsRatingAlertDisabled.
    /// </summary>
    bool IsRatingAlertDisabled { get; set; }

    Task InitializeSettingsAsync(UserPlatformType platformType, CancellationToken cancellationToken);
    /// <summary>
    /// These two flags are read through methods instead of properties, each paired with a Set
    /// method below.
    /// </summary>
    bool HasPreviouslyAllowedPushNotifications();
    bool HasPreviouslyShownNotificationPrimer();
    /// <summary>
    /// Six setters default setValue to true, so a call with no argument such as
    /// SetPreviouslyShownOnboarding() turns the flag on; pass false to turn it off.
    /// </summary>
    Task SetDisplayWholeNumberUserPreference(bool setValue = true);
    Task SetPreviouslyAllowedPushNotifications(bool setValue = true);
    Task SetPreviouslyShownOnboarding(bool setValue = true);
    Task SetHasSeenSmartMoneyEnrollmentOpportunity(bool setValue = true);
    Task SetHasTakenSmartMoneyOnboardingSurvey(bool setValue = true);
    Task SetPreviouslyShownNotificationPrimer(bool setValue = true);
    Task SetSafeToSpendEnabledAsync(bool setValue, CancellationToken cancellationToken);
    Task SetPaycheckPlanningVisibleAsync(bool setValue, CancellationToken cancellationToken);
    Task SetCurrentBudgetViewStateIndexAsync(int viewStateIndex, CancellationToken cancellationToken);
    /// <summary>
    /// Clears the nullable LastRatingAlertDate, while SetLastRatingAlertDateAsync sets it to a
    /// given date.
    /// </summary>
    Task ClearLastRatingAlertDateAsync();
    Task IncrementTrackedTransactionCountAsync();
    Task SetLastRatingAlertDateAsync(DateTime date);
    Task SetDateModalLastSeen(DateTime dateModalLastSeen);
    Task SetIsRatingAlertDisabled(bool setValue);
    Task SetIsSmartMoneyPreviewEnabledAsync(bool setValue);
    Task SetHasSeenOneTapModal(bool setValue);
    Task SetIsDashboardEnabled(bool setValue);
}
