using System.Threading;
using System.Threading.Tasks;

namespace EveryDollar.Domains.Budget.Models.BudgetItems;

public interface ISinkingFundBudgetItemModel : IDueDateBudgetItemModel
{
    /// <summary>
    /// Nullable like TargetAmount, so callers must handle an unset starting balance.
    /// </summary>
    decimal? StartingBalance { get; }

    /// <summary>
    /// Can be null if the TargetAmount is not set for this <see cref="ISinkingFundBudgetItemModel"/>.
    /// </summary>
    decimal? TargetAmount { get; }

    Task SaveStartingBalanceAsync(decimal newStartingBalance, CancellationToken cancellationToken);

    Task SaveTargetAmountAsync(decimal newTargetAmount, CancellationToken cancellationToken);

    /// <summary>
    /// Takes a signed difference, not a new balance, e.g. -25 lowers 100 to 75.
    /// </summary>
    Task AdjustCurrentBalanceAsync(decimal difference, CancellationToken cancellationToken);
}
