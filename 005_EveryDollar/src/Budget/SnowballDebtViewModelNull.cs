/*
 * Log event record carrying a route, a budget item id and a debt-creation flag.
 */
using Lorrivik.Logging.Core;

namespace EveryDollar.Budget;

[LogEvent]
public partial record SnowballDebtViewModelNull : EventBase
{
    public string? Route { get; set; }

    public string? BudgetItemId { get; set; }

    public bool IsCreatingDebt { get; set; }
}
