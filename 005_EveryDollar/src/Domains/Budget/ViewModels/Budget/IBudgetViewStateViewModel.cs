/*
 * Exposes the current budget view state and a settable selected index, both observable through
 * property-change notifications.
 */
using EveryDollar.Domains.Budget.Models;
using System.ComponentModel;

namespace EveryDollar.Domains.Budget.ViewModels.Budget;

public interface IBudgetViewStateViewModel : INotifyPropertyChanged
{
    BudgetViewState BudgetViewState { get; }
    int SelectedIndex { get; set; }
}
