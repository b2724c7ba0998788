using System.ComponentModel;
using EveryDollar.Common;
using EveryDollar.Loading.Strategies;

namespace EveryDollar.Loading.Models;

/// <summary>
/// Holds which launch strategy is active; DetermineNextStrategy moves it forward.
/// </summary>
public interface IAppLaunchFlowStrategyModel : INotifyPropertyChanged
{
    /// <summary>
    /// The active launch strategy being used by the router.
    /// </summary>
    ILaunchStrategy? ActiveStrategy { get; }

    /// <summary>
    /// Determines which strategy in the flow should be used next and sets it to active.
    /// </summary>
    void DetermineNextStrategy();

    /// <summary>
    /// Clears all state and forces the next interaction to start the flow over with the default strategy.
    /// </summary>
    void Reset();
}
