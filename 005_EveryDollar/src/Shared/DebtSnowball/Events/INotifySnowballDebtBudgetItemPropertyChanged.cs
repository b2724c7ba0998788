/*
 * Event contract for property changes on snowball debt budget items, raised through its own
 * delegate whose arguments carry the change.
 */
using EveryDollar.Shared.DebtSnowball.Models;

namespace EveryDollar.Shared.DebtSnowball.Events;

public interface INotifySnowballDebtBudgetItemPropertyChanged
{
    event SnowballDebtBudgetItemPropertyChangedEventHandler SnowballDebtBudgetItemPropertyChanged;
}

public delegate void SnowballDebtBudgetItemPropertyChangedEventHandler(object sender, SnowballDebtBudgetItemProperyChangedEventArgs e);
