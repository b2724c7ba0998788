/*
 * Adapts the budgets model for the dashboard wheel. The outer class builds one
 * CurrentBudgetDataDomainAdapter, which reads the current budget captured at construction, mirrors
 * its loaded flag, and keeps a collection of per-item adapters that is rebuilt whenever the
 * budget's items change. Each item adapter copies its planned amount and refreshes it when its
 * item reports a change. Cleanup detaches the handlers the budget adapter attaches in its
 * constructor.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Domains.Budget.Models;
using EveryDollar.Domains.Budget.Models.BudgetItems;

namespace EveryDollar.Shared.Budget;

public partial class WheelOfHappinessDashboardBudgetDomainAdapter : IWheelOfHappinessDashboardBudgetDomainAdapter
{
    public WheelOfHappinessDashboardBudgetDomainAdapter(IBudgetsModel budgetsModel)
    {
        WheelOfHappinessCurrentBudget = new CurrentBudgetDataDomainAdapter(budgetsModel);
    }
    
    public IWheelOfHappinessDashboardBudgetDomainAdapter.ICurrentBudgetDataDomainAdapter
        WheelOfHappinessCurrentBudget { get; }

    public class CurrentBudgetDataDomainAdapter : IWheelOfHappinessDashboardBudgetDomainAdapter.ICurrentBudgetDataDomainAdapter, INotifyPropertyChanged
    {
        private readonly IBudgetsModel budgetsModel;
        /// <summary>
        /// These three are read once in the constructor, so later changes to the budgets model's
        /// current or selected budget are not picked up.
        /// </summary>
        private readonly IBudgetModel currentBudgetModel;
        private readonly IBudgetModel selectedBudgetModel;
        private readonly DateTime selectedBudgetMonth;
        private bool isLoaded;
        public event PropertyChangedEventHandler? PropertyChanged;
        public ObservableCollection<IWheelOfHappinessDashboardBudgetDomainAdapter.ICurrentBudgetItemDataDomainAdapter> BudgetItems
        {
            get;
        }

        public DateTime BeginningOfMonth => currentBudgetModel.Month;

        public decimal TotalPlannedIncome => currentBudgetModel.TotalPlannedIncome;

        public bool IsLoaded
        {
            get => isLoaded;
            // Raises PropertyChanged only when the value actually changes.
            private set
            {
                if (isLoaded != value)
                {
                    isLoaded = value;
                    OnPropertyChanged();
                }
            }
        }

        public CurrentBudgetDataDomainAdapter(IBudgetsModel budgetsModel)
        {
            this.budgetsModel = budgetsModel;
            currentBudgetModel = budgetsModel.CurrentBudget;
            selectedBudgetModel = budgetsModel.SelectedBudget;
            selectedBudgetMonth = budgetsModel.SelectedBudgetMonth;

            BudgetItems = [];
            // This is set before any handler is attached, so no listener sees this first
            // assignment.
            IsLoaded = currentBudgetModel.IsLoaded;

            RefreshBudgetItems();

            currentBudgetModel.BudgetItems.CollectionChanged += OnBudgetItemsCollectionChanged;
            currentBudgetModel.PropertyChanged += OnBudgetModelPropertyChanged;
        }

        public async Task ChangeSelectedBudgetMonthToCurrentBudgetMonthAsync()
        {
            // Writes the month to the budgets model, then raises notifications named after the two
            // fields, which keep their constructor values. The method completes synchronously.
            budgetsModel.SelectedBudgetMonth = currentBudgetModel.Month;
            OnPropertyChanged(nameof(selectedBudgetMonth));
            OnPropertyChanged(nameof(selectedBudgetModel));

            await Task.CompletedTask;
        }

        protected virtual void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string? propertyName = null) =>
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        /// <summary>
        /// Rebuilds from scratch. With three items in the budget and one added, the collection is
        /// cleared (a Reset notification) and four new item adapters are added one by one. Entries
        /// that are not IBudgetItemModel are skipped.
        /// </summary>
        private void RefreshBudgetItems()
        {
            BudgetItems.Clear();

            foreach (IBudgetItemModel item in currentBudgetModel.BudgetItems.OfType<IBudgetItemModel>())
            {
                BudgetItems.Add(new CurrentBudgetItemDataDomainAdapter(item));
            }
        }

        private void OnBudgetItemsCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
        {
            RefreshBudgetItems();
        }

        private void OnBudgetModelPropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            // A replaced items collection and a loaded-flag change are handled separately, and the
            // early return keeps the two branches exclusive.
            if (e.PropertyName == nameof(currentBudgetModel.BudgetItems))
            {
                RefreshBudgetItems();
                return;
            }

            if (e.PropertyName == nameof(currentBudgetModel.IsLoaded))
            {
                IsLoaded = currentBudgetModel.IsLoaded;
            }
        }

        /// <summary>
        /// Detaches only this adapter's two handlers; the item adapters keep their subscriptions to
        /// their items.
        /// </summary>
        public void Cleanup()
        {
            currentBudgetModel.BudgetItems.CollectionChanged -= OnBudgetItemsCollectionChanged;
            currentBudgetModel.PropertyChanged -= OnBudgetModelPropertyChanged;
        }
    }

    public partial class CurrentBudgetItemDataDomainAdapter : ObservableObject,
        IWheelOfHappinessDashboardBudgetDomainAdapter.ICurrentBudgetItemDataDomainAdapter
    {
        private readonly IBudgetItemModel budgetItem;
        
        /// <summary>
        /// The toolkit generates a PlannedAmount property from this field, and that property raises
        /// change notifications.
        /// </summary>
        [ObservableProperty]
        private decimal plannedAmount;

        public string GroupName => budgetItem.GroupName;

        public CurrentBudgetItemDataDomainAdapter(IBudgetItemModel budgetItem)
        {
            this.budgetItem = budgetItem;
            PlannedAmount = budgetItem.PlannedAmount;

            // The anonymous handler keeps this adapter in step with the item's PlannedAmount.
            // GroupName is read straight through and raises no notification.
            this.budgetItem.PropertyChanged += (_, e) =>
            {
                if (e.PropertyName == nameof(budgetItem.PlannedAmount))
                {
                    PlannedAmount = budgetItem.PlannedAmount;
                }
            };
        }
    }
}
