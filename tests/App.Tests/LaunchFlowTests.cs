/*
 * Tests how the launch flow model moves between strategies: each call to DetermineNextStrategy
 * should move to the next strategy whose DetermineActive is true, skipping inactive ones and
 * staying on a terminal one, and Reset should start the flow over. A configurable Step fills both
 * the onboarding and the EveryDollar slot.
 */
using EveryDollar.AppLaunchFlow.Strategies;
using EveryDollar.Loading.Models;
using EveryDollar.Loading.Strategies;
using EveryDollar.Shared.Services;

namespace App.Tests;

public class LaunchFlowTests
{
    /// <summary>
    /// Returns the active and terminal flags given at construction and does nothing when executed,
    /// so each test decides where the flow may stop.
    /// </summary>
    private sealed class Step(bool active, bool terminal) : IOnboardingLaunchStrategy, IEveryDollarLaunchStrategy
    {
        public bool IsTerminal => terminal;
        public bool DetermineActive() => active;
        public Task ExecuteAsync() => Task.CompletedTask;
    }

    private static AppLaunchFlowStrategyModel Flow(Step onboarding, Step everyDollar) =>
        new(new DefaultAppLaunchFlowStrategyOrder(
            new AppTrackingLaunchStrategy(new AppTrackingTransparencyService()),
            everyDollar,
            new NotificationsLaunchStrategy(null!),
            onboarding));

    [Fact]
    public void Steps_through_the_active_strategies_in_order_and_stays_on_the_terminal_one()
    {
        var onboarding = new Step(active: true, terminal: false);
        var everyDollar = new Step(active: true, terminal: true);
        var flow = Flow(onboarding, everyDollar);

        // Onboarding is expected first and EveryDollar second, although EveryDollar is passed to
        // the order ahead of onboarding.
        flow.DetermineNextStrategy();
        Assert.Same(onboarding, flow.ActiveStrategy);
        flow.DetermineNextStrategy();
        Assert.Same(everyDollar, flow.ActiveStrategy);
        // EveryDollar is terminal, so a further call is expected to keep it active.
        flow.DetermineNextStrategy();
        Assert.Same(everyDollar, flow.ActiveStrategy);

        flow.Reset();
        flow.DetermineNextStrategy();
        Assert.Same(onboarding, flow.ActiveStrategy);
    }

    [Fact]
    public void Skips_inactive_strategies()
    {
        var everyDollar = new Step(active: true, terminal: true);
        var flow = Flow(new Step(active: false, terminal: false), everyDollar);

        flow.DetermineNextStrategy();

        Assert.Same(everyDollar, flow.ActiveStrategy);
    }
}
