/*
 * Wraps one budget item for a delete-confirmation flow. It exposes whether deletion is allowed and
 * visible, the confirmation text, and a delete call that goes through the owning budget. The
 * constructor rejects an item whose budget id differs from the given budget's id, so DeleteAsync
 * only runs against the budget the item belongs to.
 */
using EveryDollar.Domains.Budget.Exceptions;
using EveryDollar.Domains.Budget.Models;
using EveryDollar.Domains.Budget.Models.BudgetItems;

namespace EveryDollar.Domains.Budget.ViewModels.BudgetItem;

public class BudgetItemDeleteViewModel : IDisposable
{
    private readonly IBudgetModel selectedBudget;

    public BudgetItemDeleteViewModel(
        IBudgetModel budget,
        IBudgetItemModel budgetItem)
    {
        if (budget.Id != budgetItem.BudgetId)
        {
            throw new BudgetItemNotFoundException(budget.Id, budgetItem.Id);
        }

        selectedBudget = budget;

        BudgetItem = budgetItem;
    }

    public bool IsDeletedAllowed => BudgetItem.CanDelete;

    public bool IsDeleteVisible => BudgetItem.IsDeleteVisible;

    public string? DeleteConfirmationTitle => BudgetItemViewModelHelpers.GetDeleteConfirmation(BudgetItem.Label);

    /// <summary>
    /// The confirmation message depends only on how many allocations the item has.
    /// </summary>
    public string? DeleteConfirmation => BudgetItemViewModelHelpers.GetDeleteAllocationConfirmation(BudgetItem.Allocations.Count);

    public IBudgetItemModel BudgetItem { get; }

    public string BudgetItemLabel => BudgetItem.Label;

    public async Task DeleteAsync(CancellationToken cancellationToken) =>
        await selectedBudget.DeleteBudgetItemByIdAsync(BudgetItem.Id, cancellationToken);

    public void Dispose() => GC.SuppressFinalize(this);
}
