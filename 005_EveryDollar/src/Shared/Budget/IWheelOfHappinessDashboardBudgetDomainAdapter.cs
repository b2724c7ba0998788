/*
 * Exposes the current month's budget for a dashboard wheel through nested interfaces. The budget
 * gives its month start, total planned income, observable items with group name and planned
 * amount, and a loaded flag. It also offers cleanup and a call that switches the selected budget
 * month to the current one.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace EveryDollar.Shared.Budget;

public interface IWheelOfHappinessDashboardBudgetDomainAdapter
{
    IWheelOfHappinessDashboardBudgetDomainAdapter.ICurrentBudgetDataDomainAdapter WheelOfHappinessCurrentBudget { get; }

    public interface ICurrentBudgetDataDomainAdapter : INotifyPropertyChanged
    {
        DateTime BeginningOfMonth { get; }

        decimal TotalPlannedIncome { get; }

        ObservableCollection<ICurrentBudgetItemDataDomainAdapter> BudgetItems { get; }

        bool IsLoaded { get; }

        void Cleanup();

        Task ChangeSelectedBudgetMonthToCurrentBudgetMonthAsync();
    }

    public interface ICurrentBudgetItemDataDomainAdapter : INotifyPropertyChanged
    {
        string GroupName { get; }

        decimal PlannedAmount { get; }
    }
}
