/*
 * Exposes twenty-six read-only feature switches that consumers can watch through property-change
 * notifications. Implementations are disposable, so whoever holds one should dispose it when done.
 * The dashboard switch is the only one with a setter, and it is asynchronous.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;

namespace EveryDollar.Common;

public interface IAppFeatures : INotifyPropertyChanged, IDisposable
{
    bool IsSafeToSpendEnabled { get; }
    bool IsFillSchedulesEnabled { get; }
    bool IsPaycheckPlanningEnabled { get; }
    bool IsPaycheckPlanningAvailable { get; }
    bool IsBankConnectEnabled { get; }
    bool IsFillScheduleBudgetItemRowEnabled { get; }
    bool IsPaycheckPlanningHeaderEnabled { get; }
    bool IsUpgradeTakeoverEnabled { get; }
    bool IsWholeNumbersEnabled { get; }
    bool IsPremiumTagsEnabled { get; }
    bool IsDebtGuidanceEnabled { get; }
    bool IsAdsEnabled { get; }
    bool IsUpgradeFlowEnabled { get; }
    bool IsScheduledRemindersEnabled { get; }
    bool IsInsightsEnabled { get; }
    bool IsDashboardEnabled { get; }
    bool IsSmartMoneyOptInEnabled { get; }
    bool IsSmartMoneyRecommendationsEnabled { get; }
    bool IsUpgradePurchaseTestEnabled { get; }
    bool AreTransactionSuggestionsEnabled { get; }
    bool AreTransactionDetailSuggestionsEnabled { get; }
    bool HasSeenOneTapModal { get; }
    bool IsManageSubscriptionEnabled { get; }
    bool IsSmartMoneyEnabled { get; }
    bool IsGroupCoachingEnabled { get; }
    bool BudgetVirtualListViewEnabled { get; }
    /// <summary>
    /// ISettingsRepository declares a method with this same name and signature, next to its own
    /// IsDashboardEnabled property.
    /// </summary>
    Task SetIsDashboardEnabled(bool setValue);
}
