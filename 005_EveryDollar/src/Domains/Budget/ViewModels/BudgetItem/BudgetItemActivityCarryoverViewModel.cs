/*
 * One activity row showing a sinking fund item's carryover balance. It reads the date and amount
 * from the wrapped model on each access and shows a fixed label and a gray amount color.
 */
using EveryDollar.Resources;
using EveryDollar.Domains.Budget.Models.BudgetItems;
using Lorrivik.DesignSystem.Mobile.Extensions;
using Lorrivik.DesignSystem.Mobile.Symbols;

namespace EveryDollar.Domains.Budget.ViewModels.BudgetItem;
public class BudgetItemActivityCarryoverViewModel : ActivityViewModelBase
{
    private readonly ISinkingFundBudgetItemModel _model;
    public BudgetItemActivityCarryoverViewModel(ISinkingFundBudgetItemModel budgetItem)
    {
        _model = budgetItem;
    }

    public override DateTime Date => _model.BudgetMonth;
    public override string Label => Strings.BudgetItemDetails_CarryoverBalance;
    /// <summary>
    /// A null starting balance shows as 0 and is not hidden.
    /// </summary>
    public override decimal Amount => _model.StartingBalance ?? 0M;

    public override Color AmountColor => RdsColors.Gray10.ToColor();
}
