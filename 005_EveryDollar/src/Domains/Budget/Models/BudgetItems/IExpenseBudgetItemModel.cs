/*
 * Due-date expense item that converts into a sinking fund, given a starting balance and a target
 * amount.
 */
using System.Threading;
using System.Threading.Tasks;
using Lorrivik.SelsaRa.Budget.Client.Contracts;

namespace EveryDollar.Domains.Budget.Models.BudgetItems;

public interface IExpenseBudgetItemModel : IDueDateBudgetItemModel
{
    Task<ISinkingFundBudgetItemModel> ConvertToFundAsync(
        decimal startingBalance,
        decimal targetAmount,
        CancellationToken cancellationToken);
}
