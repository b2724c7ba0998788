/*
 * Legacy debt items show the absolute summed allocations as "paid of" against the model's Balance,
 * always in green.
 */
using EveryDollar.Common;
using EveryDollar.Domains.Budget.Models.BudgetItems;
using EveryDollar.Shared.Navigation;
using Lorrivik.DesignSystem.Mobile.Symbols;

namespace EveryDollar.Domains.Budget.ViewModels.BudgetItem.BudgetItemTitle
{
    public class LegacyDebtBudgetItemTitleViewModel(
        ILegacyDebtBudgetItemModel budgetItem,
        INavigationService navigationService,
        ILocalDataService localDataService)
        : BudgetItemTitleViewModelBase(budgetItem, navigationService, localDataService)
    {
        public override decimal DisplayTrackedAmount => Math.Abs(this.BudgetItem.AllocationAmountSummed);

        /// <summary>
        /// The cast holds because the constructor accepts only ILegacyDebtBudgetItemModel.
        /// </summary>
        public override decimal DisplayHeaderAmount => ((ILegacyDebtBudgetItemModel)this.BudgetItem).Balance;

        public override string ProgressDescription => " paid of ";

        public override string DisplayHeaderLabel => "Balance";

        public override RdsColors TrackedAmountColor => RdsColors.Green400;

        /// <summary>
        /// Neither AllocationAmountSummed nor Balance is in the base table, so their display
        /// notices are raised here. Any other name does nothing.
        /// </summary>
        protected override void BudgetItemPropertyChanged(string propertyName)
        {
            base.BudgetItemPropertyChanged(propertyName);

            Action? action = propertyName switch
            {
                nameof(this.BudgetItem.AllocationAmountSummed) => () => this.OnPropertyChanged(nameof(DisplayTrackedAmount)),
                nameof(ILegacyDebtBudgetItemModel.Balance) => () => this.OnPropertyChanged(nameof(DisplayHeaderAmount)),
                _ => null
            };

            action?.Invoke();
        }
    }
}
