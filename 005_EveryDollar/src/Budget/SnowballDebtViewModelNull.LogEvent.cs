using Lorrivik.Logging.Core;

namespace EveryDollar.Budget;

// What the [LogEvent] source generator (not in any part) emits for this record, written out by hand
// in the shape of its siblings SelectedBudgetMonthNotFound and SelectedBudgetMonthOutOfRange.
public partial record SnowballDebtViewModelNull
{
    protected override string GetEventId()
    {
        return "EveryDollar.Budget.SnowballDebtViewModelNull";
    }

    protected override IEnumerable<(string, Func<object>)> EventPropertyGetters()
    {
        yield return ("Route", () => Route);
        yield return ("BudgetItemId", () => BudgetItemId);
        yield return ("IsCreatingDebt", () => IsCreatingDebt);
    }
}
