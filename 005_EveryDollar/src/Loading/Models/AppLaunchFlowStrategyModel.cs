/*
 * Walks an ordered list of launch strategies and publishes the first one whose DetermineActive
 * returns true as ActiveStrategy, raising PropertyChanged. launchPosition remembers where the walk
 * stopped, so each DetermineNextStrategy call continues after the last chosen strategy. Reset
 * clears the position and the cached order so the walk starts over.
 */
using System.Collections.Generic;
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Loading.Strategies;

namespace EveryDollar.Loading.Models;

public class AppLaunchFlowStrategyModel : ObservableObject, IAppLaunchFlowStrategyModel
{
    private readonly IDefaultAppLaunchFlowStrategyOrder defaultAppLaunchFlowStrategyOrder;
    private ILaunchStrategy? activeStrategy;
    private IReadOnlyList<ILaunchStrategy>? launchOrder;
    private int launchPosition;

    public AppLaunchFlowStrategyModel(IDefaultAppLaunchFlowStrategyOrder defaultAppLaunchFlowStrategyOrder)
    {
        this.defaultAppLaunchFlowStrategyOrder = defaultAppLaunchFlowStrategyOrder;
    }

    public ILaunchStrategy? ActiveStrategy
    {
        get => activeStrategy;
        private set => SetProperty(ref activeStrategy, value);
    }

    private IReadOnlyList<ILaunchStrategy> LaunchOrder => launchOrder ??= GetLaunchOrder();

    public void DetermineNextStrategy()
    {
        // Once a terminal strategy is active, further calls leave it in place.
        if (activeStrategy?.IsTerminal ?? false)
        {
            return;
        }

        bool active;
        do
        {
            active = LaunchOrder[launchPosition].DetermineActive();
            if (active)
            {
                ActiveStrategy = LaunchOrder[launchPosition];
                ++launchPosition;
                break;
            }

            // A strategy that reports inactive is skipped for good and is not asked again until
            // Reset.
            ++launchPosition;
        } while (!active && launchPosition < LaunchOrder.Count);
    }

    public void Reset()
    {
        ActiveStrategy = null;
        launchPosition = 0;
        launchOrder = null;
    }

    private IReadOnlyList<ILaunchStrategy> GetLaunchOrder()
    {
        return defaultAppLaunchFlowStrategyOrder;
    }
}
