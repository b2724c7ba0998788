namespace EveryDollar.Loading.Strategies;

/// <summary>
/// One step of the launch flow; inactive steps are skipped by the router.
/// </summary>
public interface ILaunchStrategy
{
    /// <summary>
    /// A boolean value indicating if this strategy represents the last step in the flow.
    /// </summary>
    bool IsTerminal { get; }

    /// <summary>
    /// Determines if this launch strategy is active and should be considered by <see cref="IAppLaunchFlowRouter" />.
    /// </summary>
    bool DetermineActive();

    /// <summary>
    /// Performs logic specific to executing this strategy.
    /// </summary>
    Task ExecuteAsync();
}
