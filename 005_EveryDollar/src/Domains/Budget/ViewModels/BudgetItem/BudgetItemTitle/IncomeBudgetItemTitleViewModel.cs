/*
 * Income items describe progress as "received of" the plan. The header shows RemainingAmount
 * labeled Left to Receive.
 */
using EveryDollar.Common;
using EveryDollar.Domains.Budget.Models.BudgetItems;
using EveryDollar.Shared.Navigation;
using Lorrivik.DesignSystem.Mobile.Symbols;

namespace EveryDollar.Domains.Budget.ViewModels.BudgetItem.BudgetItemTitle;

public class IncomeBudgetItemTitleViewModel(
    IBudgetItemModel budgetItem,
    INavigationService navigationService,
    ILocalDataService localDataService)
    : BudgetItemTitleViewModelBase(budgetItem, navigationService, localDataService)
{
    /// <summary>
    /// Same value as the base class. The base table already raises this notice when RemainingAmount
    /// changes.
    /// </summary>
    public override decimal DisplayHeaderAmount => this.BudgetItem.RemainingAmount;

    public override string ProgressDescription => " received of ";

    public override string DisplayHeaderLabel => "Left to Receive";

    /// <summary>
    /// The color follows the sign of TrackedAmount, not Status: zero or more is green, and below
    /// zero is red.
    /// </summary>
    public override RdsColors TrackedAmountColor => this.BudgetItem.TrackedAmount >= decimal.Zero
        ? RdsColors.Green400
        : RdsColors.Red100;

    /// <summary>
    /// Because the color depends on TrackedAmount, its notice is raised here as well as on the
    /// Status change from the base table.
    /// </summary>
    protected override void BudgetItemPropertyChanged(string propertyName)
    {
        base.BudgetItemPropertyChanged(propertyName);

        Action? action = propertyName switch
        {
            nameof(this.BudgetItem.TrackedAmount) =>
                () => this.OnPropertyChanged(nameof(TrackedAmountColor)),
            _ => null
        };

        action?.Invoke();
    }
}
