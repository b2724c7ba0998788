/*
 * Title view model for a deleted snowball debt. The header is labeled Balance but the balance is
 * hidden. Progress reads "paid of" and shows the absolute summed allocations, always in green.
 */
using EveryDollar.Common;
using EveryDollar.Domains.Budget.Models.BudgetItems;
using EveryDollar.Shared.Navigation;
using Lorrivik.DesignSystem.Mobile.Symbols;


namespace EveryDollar.Domains.Budget.ViewModels.BudgetItem.BudgetItemTitle;

public class DeletedSnowballDebtBudgetItemTitleViewModel(
    IDeletedSnowballDebtBudgetItemModel budgetItem,
    INavigationService navigationService,
    ILocalDataService localDataService)
    : BudgetItemTitleViewModelBase(budgetItem, navigationService, localDataService)
{
    public override string ProgressDescription => " paid of ";

    public override string DisplayHeaderLabel => "Balance";
    
    public override bool ShouldShowBalance => false;

    /// <summary>
    /// Example: a summed allocation of -150 displays as 150.
    /// </summary>
    public override decimal DisplayTrackedAmount => Math.Abs(this.BudgetItem.AllocationAmountSummed);

    public override RdsColors TrackedAmountColor => RdsColors.Green400;
    
    /// <summary>
    /// AllocationAmountSummed is not in the base table, so its DisplayTrackedAmount notice is
    /// raised here. Other names map to null and do nothing.
    /// </summary>
    protected override void BudgetItemPropertyChanged(string propertyName)
    {
        base.BudgetItemPropertyChanged(propertyName);

        Action? action = propertyName switch
        {
            nameof(this.BudgetItem.AllocationAmountSummed) => () => this.OnPropertyChanged(nameof(DisplayTrackedAmount)),
            _ => null
        };

        action?.Invoke();
    }
}
