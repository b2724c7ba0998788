/*
 * Budget list entry for creating items, with a settable BudgetItemCreatorTask callback and a
 * create call taking label and amount.
 */
using System.Threading;
using System.Threading.Tasks;

namespace EveryDollar.Domains.Budget.Models.BudgetItems;

public interface ICreateBudgetItemModel : IBudgetGroupItemModel
{
    BudgetItemCreatorTask BudgetItemCreatorTask { get; set; }

    Task CreateBudgetItemAsync(string label, decimal amount, CancellationToken cancellationToken);
}
