/*
 * Holds the client-side lists of active and deleted transactions for the selected budget month and
 * keeps them in step with the server through the transaction repository. Create, delete and
 * restore send their request first and change the local lists only after a successful response; on
 * failure they throw an exception carrying the response status. Refreshes run when AppData's
 * selected month changes or when the allocation sync service reports transactions out of sync. The
 * sync service is also told about allocations that appear or disappear here. The event
 * subscriptions made in the constructor stay in place until Dispose removes them.
 */
using System.Collections.Specialized;
using System.ComponentModel;
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Common;
using EveryDollar.Domains.Transactions.Exceptions;
using EveryDollar.Domains.Transactions.Services;
using EveryDollar.Shared.Allocations.Models;
using EveryDollar.Shared.Allocations.Services;

namespace EveryDollar.Domains.Transactions.Models;

public class TransactionsModel : ObservableObject, ITransactionsModel
{
  private readonly ThreadSafeBatchObservableCollection<ITransactionModel> transactions = new() ;
  /// <summary>
  /// Exposed through DeletedTransactions as a read-only collection. GetDeletedTransactionsAsync
  /// replaces its contents and RestoreTransactionsAsync removes from it.
  /// </summary>
  private readonly ThreadSafeBatchObservableCollection<IDeletedTransactionModel> deletedTransactions = new() ;
  private readonly ITransactionRepository transactionRepository;
  private readonly IAllocationSyncService allocationSyncService;
  private readonly ISettingsRepository settingsRepository;
  private readonly AppData appData;
  /// <summary>
  /// Together with refreshPending, this makes RefreshTransactionsAsync send one request at a time
  /// and fold any calls made during it into a single follow-up refresh.
  /// </summary>
  private bool transactionsRefreshing;
  private bool refreshPending;
  private bool disposed;

  public TransactionsModel(ITransactionRepository transactionRepository, IAllocationSyncService allocationSyncService, ISettingsRepository settingsRepository, AppData appData)
  {
    this.transactionRepository = transactionRepository;
    this.allocationSyncService = allocationSyncService;
    this.settingsRepository = settingsRepository;
    this.appData = appData;

    // These handlers keep this model reachable from appData and allocationSyncService; Dispose
    // detaches the same set.
    this.appData.PropertyChanged += OnAppDataPropertyChanged;
    allocationSyncService.TransactionsAllocationsOutOfSync += TransactionsOutOfSync;
    allocationSyncService.CreateTransactionRequested += CreateTransactionRequested;

    // The two IsAny properties are computed from the list on every read, so each collection change
    // re-raises them.
    Transactions.CollectionChanged += OnTransactionsCollectionChanged;
  }

  /// <summary>
  /// Only each transaction's first allocation is compared with the selected budget id.
  /// </summary>
  public bool IsAnyTransactionForSelectedBudget => Transactions.Any(IsTransactionForSelectedBudget);

  public bool IsAnyTransactionUntracked => Transactions.Any(IsTransactionUntracked);

  public ThreadSafeBatchObservableCollection<ITransactionModel> Transactions => transactions;

  public IReadOnlyObservableCollection<IDeletedTransactionModel> DeletedTransactions => deletedTransactions;

  public void Dispose()
  {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The model is built from the transaction the server returns, not the one passed in, so
  /// server-set values such as the id are present before the allocation sync service receives its
  /// allocations.
  /// </summary>
  public async Task CreateTransactionAsync(Transaction transaction, CancellationToken cancellationToken)
  {
    var response = await transactionRepository.CreateTransactionAsync(transaction, cancellationToken);
    if (!response.IsSuccessful)
    {
      throw new TransactionCreateException(response.StatusCode, response.Error!);
    }

    var model = CreateTransactionModel(response.Data!);
    transactions.Add(model);
    allocationSyncService.UpdateTransactionAllocations(model.Id, model.Allocations);
    OnPropertyChanged(nameof(Transactions));
  }

  public async Task<ITransactionModel> FetchTransactionAsync(string transactionId, CancellationToken cancellationToken)
  {
    var response = await transactionRepository.GetTransactionAsync(transactionId, cancellationToken);
    if (!response.IsSuccessful)
    {
      throw new TransactionFetchException(response.StatusCode, response.Error!);
    }

    return CreateTransactionModel(response.Data!);
  }

  public Task DeleteTransactionAsync(string transactionId, CancellationToken cancellationToken)
  {
    // Wraps the id in a one-item set so single and batch deletes share the same path.
    return DeleteTransactionsAsync(new HashSet<string> { transactionId }, cancellationToken);
  }

  public async Task DeleteTransactionsAsync(HashSet<string> deleteTransactionIds, CancellationToken cancellationToken)
  {
    // ConfigureAwait(false) means the collection changes below may run off the caller's
    // synchronization context.
    var response = await transactionRepository.DeleteTransactionsAsync(deleteTransactionIds, cancellationToken)
      .ConfigureAwait(false);

    if (!response.IsSuccessful)
    {
      throw new TransactionDeleteException(response.StatusCode, response.Error!);
    }

    // Every id in the set goes to the server and to RemoveAllocationsByTransactions, but only ids
    // found in the local list are removed here.
    var removedTransactions = transactions
      .Where(t => deleteTransactionIds.Contains(t.Id))
      .ToList();

    transactions.RemoveRange(removedTransactions);
    allocationSyncService.RemoveAllocationsByTransactions(deleteTransactionIds);
    OnPropertyChanged(nameof(Transactions));
  }

  public async Task RestoreTransactionsAsync(HashSet<string> transactionIds, CancellationToken cancellationToken)
  {
    // An empty set fails before any request is sent.
    if (transactionIds.Count == 0)
    {
      throw new ArgumentOutOfRangeException(nameof(transactionIds), "The list must contain at least one deleted transaction to restore");
    }

    var response = await transactionRepository.RestoreTransactionsAsync(transactionIds, cancellationToken)
      .ConfigureAwait(false);

    if (!response.IsSuccessful)
    {
      throw new TransactionRestoreException(response.StatusCode, response.Error!);
    }

    // Added models come from what the server returns, while removal from the deleted list uses the
    // requested ids. A requested id that the server does not return still leaves the deleted list.
    transactions.AddRange(response.Data!.Select(CreateTransactionModel));
    deletedTransactions.RemoveAll(t => transactionIds.Contains(t.Id));
    OnPropertyChanged(nameof(Transactions));
  }

  public async Task RefreshTransactionsAsync(CancellationToken cancellationToken)
  {
    // A refresh already in flight makes this call return at once without waiting for it; the
    // running refresh repeats once when it ends. The flag is a plain bool, so two calls that start
    // together on different threads can both pass this check.
    if (transactionsRefreshing)
    {
      refreshPending = true;
      return;
    }

    // With no month selected, the list is emptied and the method returns before the in-flight flag
    // is set.
    if (appData.SelectedBudgetMonth == DateTime.MinValue)
    {
      Transactions.Clear();
      return;
    }

    transactionsRefreshing = true;

    try
    {
      var budgetMonth = appData.SelectedBudgetMonth;
      // The window spans five calendar months, from the start of M-3 to the end of M+1 for a
      // selected month M. For example, month 6 gives the start of month 3 through the end of month
      // 7.
      var startDate = Dates.GetStartOfMonth(budgetMonth.AddMonths(-3));
      var endDate = Dates.GetEndOfMonth(budgetMonth.AddMonths(1));
      var response = await transactionRepository.GetTransactionsAsync(startDate, endDate, cancellationToken);
      if (!response.IsSuccessful)
      {
        throw new TransactionsRefreshException(response.StatusCode, response.Error!);
      }

      // Existing models are updated in place rather than replaced. SyncTransactions returns the
      // models it dropped, and their ids name the allocations the sync service must forget.
      var transactionIds = SyncTransactions(transactions, response.Data!.ToList(), CreateTransactionModel)
        .Select(x => x.Id)
        .ToHashSet();

      allocationSyncService.RemoveAllocationsByTransactions(transactionIds);
      OnPropertyChanged(nameof(Transactions));
    }
    finally
    {
      // The flag is cleared before the rerun so the recursive call is not itself deferred. Because
      // the rerun sits in finally, it also follows a failed refresh, and an exception from the
      // rerun replaces any from the first run.
      transactionsRefreshing = false;
      if (refreshPending)
      {
        refreshPending = false;
        await RefreshTransactionsAsync(cancellationToken);
      }
    }
  }

  public async Task GetDeletedTransactionsAsync(CancellationToken cancellationToken)
  {
    // With no month selected, this clears the active transaction list and returns without sending
    // a request.
    if (appData.SelectedBudgetMonth == DateTime.MinValue)
    {
      Transactions.Clear();
      return;
    }

    var budgetMonth = appData.SelectedBudgetMonth;
    // Uses the same five-month window as RefreshTransactionsAsync.
    var startDate = Dates.GetStartOfMonth(budgetMonth.AddMonths(-3));
    var endDate = Dates.GetEndOfMonth(budgetMonth.AddMonths(1));
    var response = await transactionRepository.GetDeletedTransactionsAsync(startDate, endDate, cancellationToken);
    if (!response.IsSuccessful)
    {
      throw new DeletedTransactionsRefreshException(response.StatusCode, response.Error!);
    }

    // The deleted list is replaced wholesale, not merged.
    deletedTransactions.Reset(response.Data!.Select(CreateDeletedTransactionModel));
    OnPropertyChanged(nameof(Transactions));
  }

  public async Task TrackTransactionsAsync(HashSet<string> transactionIds, string budgetId, string budgetItemId, CancellationToken cancellationToken)
  {
    // Arguments are checked in order: the id set, then budgetId, then budgetItemId. An empty
    // string counts as missing.
    if (transactionIds.Count == 0)
    {
      throw new ArgumentOutOfRangeException(nameof(transactionIds), "The list must contain at least one transaction to track");
    }

    if (string.IsNullOrEmpty(budgetId))
    {
      throw new ArgumentNullException(nameof(budgetId));
    }

    if (string.IsNullOrEmpty(budgetItemId))
    {
      throw new ArgumentNullException(nameof(budgetItemId));
    }

    // Only transactions already in the local list are tracked; requested ids not found here are
    // skipped without error.
    var transactionsToTrack = Transactions
      .Where(t => transactionIds.Contains(t.Id))
      .ToList();

    // Failures do not stop the loop, so every transaction is attempted. errorCode keeps the status
    // of the last TransactionUpdateException seen, and any other exception only sets
    // errorOccurred.
    var errorOccurred = false;
    var errorCode = -1;
    foreach (var transaction in transactionsToTrack)
    {
      try
      {
        var transactionContract = transaction.GetTransaction();
        // Existing allocations are cleared, so each transaction ends up wholly assigned to one
        // budget item for its full amount.
        transactionContract.Allocations.Clear();
        transactionContract.Allocations.Add(new AllocationModel
        {
          TransactionId = transaction.Id,
          BudgetId = budgetId,
          BudgetItemId = budgetItemId,
          Amount = transaction.Amount
        });

        await transaction.SaveAsync(transactionContract, cancellationToken);
      }
      catch (TransactionUpdateException ex)
      {
        errorOccurred = true;
        errorCode = ex.StatusCode;
      }
      catch (Exception)
      {
        errorOccurred = true;
      }
    }

    if (errorOccurred)
    {
      // A recorded status wins over other failures. If one save fails with update status 500 and
      // another with an unrelated exception, the caller gets TransactionTrackException with 500.
      if (errorCode != -1)
      {
        throw new TransactionTrackException(errorCode, "One or more transactions could not be tracked");
      }

      throw new Exception("Internal error occurred tracking transactions");
    }
  }

  /// <summary>
  /// The disposed flag makes repeat calls no-ops, and handlers are detached only on the disposing
  /// path.
  /// </summary>
  protected virtual void Dispose(bool disposing)
  {
    if (disposed)
    {
      return;
    }

    if (disposing)
    {
      appData.PropertyChanged -= OnAppDataPropertyChanged;
      allocationSyncService.TransactionsAllocationsOutOfSync -= TransactionsOutOfSync;
      allocationSyncService.CreateTransactionRequested -= CreateTransactionRequested;
      Transactions.CollectionChanged -= OnTransactionsCollectionChanged;
    }

    disposed = true;
  }

  private static bool IsTransactionUntracked(ITransactionModel transaction)
  {
    return !transaction.Allocations.Any();
  }

  /// <summary>
  /// Reconciles the live collection with a server list by Id. When the collection is empty,
  /// everything is added and nothing is reported as removed. Otherwise new ids are added, known ids
  /// are updated in place, and local ids missing from the server list are removed. Additions go in
  /// before removals, and the removed models are returned.
  /// </summary>
  private static IEnumerable<ITransactionModel> SyncTransactions(BatchObservableCollection<ITransactionModel> transactions, ICollection<Transaction> newtransactions, Func<Transaction, ITransactionModel> factory)
  {
    if (transactions.Count == 0)
    {
      transactions.AddRange(newtransactions.Select(factory));
      return [];
    }

    // ToDictionary throws ArgumentException if two local models share an Id.
    var existingtransactions = transactions.ToDictionary(a => a.Id, a => a);
    var (transactionsToAdd, foundTransactionIds) = FindtransactionsToAdd(existingtransactions, newtransactions, factory);
    var transactionsToRemove = FindTransactionsToRemove(existingtransactions, foundTransactionIds);

    transactions.AddRange(transactionsToAdd);
    transactions.RemoveRange(transactionsToRemove);
    return transactionsToRemove;
  }

  private static (ICollection<ITransactionModel> TransactionsToAdd, HashSet<string> FoundTransactionIds) FindtransactionsToAdd(IReadOnlyDictionary<string, ITransactionModel> existingtransactions, IEnumerable<Transaction> newtransactions, Func<Transaction, ITransactionModel> factory)
  {
    var foundTransactionIds = new HashSet<string>();
    var transactionsToAdd = new List<ITransactionModel>();
    foreach (var transaction in newtransactions)
    {
      var transactionId = transaction.Id;
      // Existing models are refreshed through SetState rather than replaced. This requires every
      // model in the collection to implement ITransactionModelState, which those made by
      // CreateTransactionModel do.
      if (existingtransactions.TryGetValue(transactionId, out var model))
      {
        foundTransactionIds.Add(transactionId);
        ((ITransactionModelState)model).SetState(transaction);
        continue;
      }

      transactionsToAdd.Add(factory(transaction));
    }

    return (transactionsToAdd, foundTransactionIds);
  }

  private static ICollection<ITransactionModel> FindTransactionsToRemove(IReadOnlyDictionary<string, ITransactionModel> existingtransactions, HashSet<string> foundTransactionIds)
  {
    var transactionsToRemove = new List<ITransactionModel>();
    foreach (var (id, transaction) in existingtransactions)
    {
      if (!foundTransactionIds.Contains(id))
      {
        transactionsToRemove.Add(transaction);
      }
    }

    return transactionsToRemove;
  }

  private static IDeletedTransactionModel CreateDeletedTransactionModel(Transaction transaction)
  {
    return new DeletedTransactionModel(transaction);
  }

  private void OnTransactionsCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
  {
    OnPropertyChanged(nameof(IsAnyTransactionUntracked));
    OnPropertyChanged(nameof(IsAnyTransactionForSelectedBudget));
  }

  private bool IsTransactionForSelectedBudget(ITransactionModel transaction)
  {
    return transaction.Allocations.FirstOrDefault()?.BudgetId == appData.SelectedBudgetId;
  }

  /// <summary>
  /// Returns ITransactionModelState so SyncTransactions can later update, through SetState, the
  /// models created here.
  /// </summary>
  private ITransactionModelState CreateTransactionModel(Transaction transaction)
  {
    return new TransactionModel(transaction, transactionRepository, allocationSyncService, settingsRepository);
  }

  private void OnAppDataPropertyChanged(object? sender, PropertyChangedEventArgs e)
  {
    // Only SelectedBudgetMonth changes trigger a refresh; other AppData properties are ignored.
    if (e.PropertyName == nameof(AppData.SelectedBudgetMonth))
    {
      TransactionsOutOfSync(sender, e);
    }
  }

  /// <summary>
  /// An async void handler, so refresh errors are swallowed here. CancellationToken.None means the
  /// refresh cannot be cancelled from this path.
  /// </summary>
  private async void TransactionsOutOfSync(object? sender, EventArgs e)
  {
    try
    {
      await RefreshTransactionsAsync(CancellationToken.None).ConfigureAwait(false);
    }
    catch
    {
      // ignored
    }
  }

  /// <summary>
  /// async void event handler. Create failures are swallowed here because an exception would
  /// otherwise escape to the synchronisation context.
  /// </summary>
  private async void CreateTransactionRequested(object? sender, CreateTransactionEventArgs e)
  {
    // Null allocations from the event become an empty list.
    var transaction = new Transaction
    {
      Date = e.Date,
      Amount = e.Amount,
      Merchant = e.Merchant,
      Allocations = e.Allocations ?? new List<AllocationModel>()
    };

    try
    {
      await CreateTransactionAsync(transaction, CancellationToken.None);
    }
    catch
    {
      // ignored
    }
  }
}
