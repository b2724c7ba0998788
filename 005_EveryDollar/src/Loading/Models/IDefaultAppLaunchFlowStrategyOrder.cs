using System.Collections.Generic;
using EveryDollar.Loading.Strategies;

namespace EveryDollar.Loading.Models;

/// <summary>
/// The launch strategies in the order the router walks them.
/// </summary>
public interface IDefaultAppLaunchFlowStrategyOrder : IReadOnlyList<ILaunchStrategy>
{
}
