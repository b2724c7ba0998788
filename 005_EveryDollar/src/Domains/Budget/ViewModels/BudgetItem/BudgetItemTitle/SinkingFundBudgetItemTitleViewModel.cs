/*
 * Sinking fund items compute their tracked amount and progress text together. Both are cached in
 * fields and recomputed when AllocationAmountSummed or PlannedAmount changes.
 */
using EveryDollar.Common;
using EveryDollar.Domains.Budget.Models.BudgetItems;
using EveryDollar.Shared.Navigation;

namespace EveryDollar.Domains.Budget.ViewModels.BudgetItem.BudgetItemTitle;

public class SinkingFundBudgetItemTitleViewModel : BudgetItemTitleViewModelBase
{
    private decimal displayTrackedAmount;
    /// <summary>
    /// Assigned by SetTrackedAmount in the constructor, so it holds text before the view can read
    /// it.
    /// </summary>
    private string progressDescription = null!;

    public SinkingFundBudgetItemTitleViewModel(
        IBudgetItemModel budgetItem,
        INavigationService navigationService,
        ILocalDataService localDataService)
        : base(budgetItem, navigationService, localDataService)
    {
        this.SetTrackedAmount();
    }

    public override decimal DisplayTrackedAmount => this.displayTrackedAmount;

    public override string ProgressDescription => this.progressDescription;

    public override string DisplayHeaderLabel => "Available";

    protected override void BudgetItemPropertyChanged(string propertyName)
    {
        base.BudgetItemPropertyChanged(propertyName);

        // For a PlannedAmount change, the base table has already copied the model's value into the
        // local PlannedAmount, so the recompute compares against the new amount.
        if (propertyName == nameof(this.BudgetItem.AllocationAmountSummed) ||
            propertyName == nameof(this.BudgetItem.PlannedAmount))
        {
            this.SetTrackedAmount();
        }
    }

    private void SetTrackedAmount()
    {
        // Spending past the plan switches to "spent of" and shows the absolute allocation sum.
        // Otherwise the text is "saved of" and the amount is plan plus allocations. Example:
        // planned 100 with summed -130 gives 130 > 100, so 130 "spent of"; summed -30 gives 100 +
        // -30 = 70 "saved of".
        if (-this.BudgetItem.AllocationAmountSummed > this.PlannedAmount)
        {
            this.progressDescription = " spent of ";
            this.displayTrackedAmount = Math.Abs(this.BudgetItem.AllocationAmountSummed);
        }
        else
        {
            this.progressDescription = " saved of ";
            this.displayTrackedAmount = this.BudgetItem.PlannedAmount + this.BudgetItem.AllocationAmountSummed;
        }

        // Both notices are raised on every recompute, including the one in the constructor.
        this.OnPropertyChanged(nameof(this.ProgressDescription));
        this.OnPropertyChanged(nameof(this.DisplayTrackedAmount));
    }
}
