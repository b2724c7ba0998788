/*
 * Records a single tracking action on one transaction so it can be undone. TrackTransactionAsync
 * looks the transaction up in the shared transactions model, appends an allocation for the given
 * budget item, and saves it. It also remembers both the transaction and that allocation.
 * UndoTransactionAsync then removes a matching allocation and saves again, so it needs an earlier
 * Track on the same instance. Amount and Merchant read through the remembered transaction.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Domains.Transactions.Exceptions;
using EveryDollar.Shared.Allocations.Models;

namespace EveryDollar.Domains.Transactions.Models;

public class UndoAllocationModel : ObservableObject, IUndoAllocationModel
{
  private ITransactionsModel transactionsModel;
  private ITransactionModel? transactionModel;
  private string budgetItemLabel;
  private AllocationModel? trackedAllocation;

  public UndoAllocationModel(ITransactionsModel transactionsModel)
  {
    this.transactionsModel = transactionsModel;
    budgetItemLabel = string.Empty;
  }

  public decimal Amount => transactionModel?.Amount ?? decimal.Zero;

  public string Merchant => transactionModel?.Merchant ?? string.Empty;

  public string BudgetItemLabel
  {
    get => budgetItemLabel;
    private set => SetProperty(ref budgetItemLabel, value);
  }

  public async Task TrackTransactionAsync(string transactionId, string budgetId, string budgetItemId, string budgetItemName, CancellationToken cancellationToken)
  {
    if (string.IsNullOrEmpty(budgetId))
    {
      throw new ArgumentNullException(nameof(budgetId));
    }

    if (string.IsNullOrEmpty(budgetItemId))
    {
      throw new ArgumentNullException(nameof(budgetItemId));
    }

    try
    {
      // SingleOrDefault throws InvalidOperationException when two transactions share the id, and
      // that becomes a lookup exception. In that case the field keeps its previous value, while a
      // missing id sets it to null.
      transactionModel = transactionsModel.Transactions.SingleOrDefault(t => t.Id == transactionId);
      if (transactionModel == null)
      {
        throw new TransactionLookupException("Internal Error - could not find transaction");
      }
    }
    catch (InvalidOperationException)
    {
      throw new TransactionLookupException("Internal Error - more than one transaction exists for the given ID");
    }
    
    // Amount and Merchant are computed from transactionModel, so their change notifications are
    // raised by hand.
    OnPropertyChanged(nameof(Amount));
    OnPropertyChanged(nameof(Merchant));
    BudgetItemLabel = budgetItemName;

    var transaction = transactionModel.GetTransaction();
    // The allocation is appended beside any existing ones, for the full transaction amount, and
    // kept so Undo can find it.
    trackedAllocation = new AllocationModel
    {
      BudgetId = budgetId, 
      BudgetItemId = budgetItemId, 
      Label = budgetItemName,
      Amount = transactionModel.Amount
    };
    transaction.Allocations.Add(trackedAllocation);

    await transactionModel.SaveAsync(transaction, cancellationToken);
  }

  public async Task UndoTransactionAsync(CancellationToken cancellationToken)
  {
    if (transactionModel == null)
    {
      throw new TransactionLookupException("Internal Error - could not find transaction");
    }

    var transaction = transactionModel.GetTransaction();
    // Undo removes only the allocation added by TrackTransactionAsync.
    var added = transaction.Allocations.LastOrDefault(a => a.BudgetId == trackedAllocation?.BudgetId && a.BudgetItemId == trackedAllocation?.BudgetItemId && a.Amount == trackedAllocation?.Amount);
    // Matching uses budget, item and amount and takes the last match. If nothing matches, the
    // transaction is still saved unchanged.
    if (added != null)
    {
      transaction.Allocations.Remove(added);
    }

    await transactionModel.SaveAsync(transaction, cancellationToken);
  }
}
