/*
 * Extends the budget item cell with a due date and favorite flag read from a due-date item model,
 * keeping a typed reference to the same model passed to the base.
 */
using EveryDollar.Domains.Budget.Models.BudgetItems;

namespace EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell;

public abstract class DueDateBudgetItemCellViewModelBase : 
    BudgetItemCellViewModelBase, IDueDateBudgetItemCellViewModel
{
    private readonly IDueDateBudgetItemModel budgetItemModel;

    protected DueDateBudgetItemCellViewModelBase(
        IDueDateBudgetItemModel budgetItemModel,
        IBudgetViewStateViewModel budgetViewStateViewModel)
        : base(budgetItemModel, budgetViewStateViewModel)
    {
        this.budgetItemModel = budgetItemModel;
    }

    /// <summary>
    /// Drops the time part, e.g. a due date at 14:30 becomes midnight of that day; a null due date
    /// stays null.
    /// </summary>
    public DateTime? DueDate => ((IDueDateBudgetItemModel)this.BudgetItemModel).DueDate?.Date;

    public virtual bool IsFavorite => this.budgetItemModel.IsFavorite;
}
