/*
 * Carries the result of dropping a transaction coin on a budget target, naming the budget and
 * budget item that received it.
 */
using EveryDollar.Domains.Transactions.ViewModels;

namespace EveryDollar.Shared.Controls.DragAndDrop;

public class AllocationEventArgs : EventArgs
{
    /// <summary>
    /// The budget, item and name values may each be null, but a transaction is always passed.
    /// </summary>
    public AllocationEventArgs(string? budgetId, string? budgetItemId, string? budgetItemName, ITransactionCoinViewModel transaction)
    {
        BudgetId = budgetId;
        BudgetItemId = budgetItemId;
        BudgetItemName = budgetItemName;
        Transaction = transaction;
    }
    
    public string? BudgetId { get; }
    
    public string? BudgetItemId { get; }
    
    public string? BudgetItemName { get; }
    
    public ITransactionCoinViewModel Transaction { get; }
}
