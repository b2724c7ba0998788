/*
 * Fixes the launch strategy priority as a list: app tracking, onboarding, notifications, then
 * EveryDollar. AppLaunchFlowStrategyModel walks the Add order, not the constructor parameter
 * order. The capacity of 4 matches the four entries.
 */
using System.Collections.Generic;
using EveryDollar.Loading.Strategies;

namespace EveryDollar.Loading.Models;

/// <inheritdoc cref="IDefaultAppLaunchFlowStrategyOrder" />
public class DefaultAppLaunchFlowStrategyOrder : List<ILaunchStrategy>, IDefaultAppLaunchFlowStrategyOrder
{
    public DefaultAppLaunchFlowStrategyOrder(
        IAppTrackingLaunchStrategy appTrackingLaunchStrategy,
        IEveryDollarLaunchStrategy everyDollarLaunchStrategy,
        INotificationsLaunchStrategy notificationsLaunchStrategy,
        IOnboardingLaunchStrategy onboardingLaunchStrategy)
        : base(4)
    {
        Add(appTrackingLaunchStrategy);
        Add(onboardingLaunchStrategy);
        Add(notificationsLaunchStrategy);
        Add(everyDollarLaunchStrategy);
    }
}
