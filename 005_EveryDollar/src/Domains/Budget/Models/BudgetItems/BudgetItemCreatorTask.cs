/*
 * Async callback that creates a budget item in a group from a label and amount.
 */
using System.Threading;
using System.Threading.Tasks;
using Lorrivik.SelsaRa.Budget.Client.Contracts;

namespace EveryDollar.Domains.Budget.Models.BudgetItems;

public delegate Task BudgetItemCreatorTask(BudgetGroupContract budgetGroupContract, string label, decimal amount, CancellationToken cancellationToken);
