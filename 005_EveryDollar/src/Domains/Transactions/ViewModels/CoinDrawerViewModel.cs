/*
 * Keeps the coin drawer's list of unallocated transactions and the visibility flags of the drawer,
 * its coins, the tab bar and the checkmark in step with the transactions model. The constructor
 * snapshots the transactions, subscribes to collection changes and to each transaction's
 * AllocationsChanged, and builds a coin view model for every transaction that has no allocations.
 * Collection and allocation events then add, remove, reorder or re-create coins, which are kept
 * newest first. Commands, page lifecycle calls and drag calls move the visibility flags between
 * open, closed and quickly hidden states. CloseDrawerAsync sets IsDelaying around a fixed
 * animation delay, and the open, close, quick hide and quick show paths wait that same delay
 * whenever they find it set.
 */
using System.ComponentModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using EveryDollar.Common;
using EveryDollar.Domains.Transactions.Models;
using EveryDollar.Domains.Transactions.ViewModels.Factories;

namespace EveryDollar.Domains.Transactions.ViewModels;

public class CoinDrawerViewModel : ObservableObject, ICoinDrawerViewModel
{
    private readonly ITransactionsModel transactionsModel;
    private readonly ITransactionCoinViewModelFactory coinViewModelFactory;

    /// <summary>
    /// Local copy of every transaction in the model, allocated or not, so the AllocationsChanged
    /// handlers can be removed again on reset or removal.
    /// </summary>
    private readonly List<ITransactionModel> transactions;

    /// <summary>
    /// Ordered newest first: by Date descending, with equal dates ordered by Id through
    /// CompareTransactions.
    /// </summary>
    public BatchObservableCollection<ITransactionCoinViewModel> UnallocatedTransactions { get; } = [];

    public string UnallocatedTransactionCount =>
        UnallocatedTransactions.Count.AbbreviateIntegerUnsigned();

    public bool IsCoinDrawerOpen { get; private set; }

    public bool IsTabBarVisible
    {
        get => isTabBarVisible;
        // Unlike the other flags, this raises PropertyChanged even when the value does not change.
        set
        {
            isTabBarVisible = value;
            OnPropertyChanged(nameof(IsTabBarVisible));
        }
    }

    public bool IsAutoScrolling { get; set; }

    public bool IsCoinDrawerVisible
    {
        get => isCoinDrawerVisible;
        private set => SetProperty(ref isCoinDrawerVisible, value);
    }

    public bool IsUndoCoinVisible
    {
        get => isUndoCoinVisible;
        private set => SetProperty(ref isUndoCoinVisible, value);
    }

    public bool IsDrawerCloseButtonVisible
    {
        get => isDrawerCloseButtonVisible;
        private set => SetProperty(ref isDrawerCloseButtonVisible, value);
    }

    public bool IsBlueCoinVisible
    {
        get => isBlueCoinVisible;
        private set => SetProperty(ref isBlueCoinVisible, value);
    }

    public bool IsCheckmarkOfAffirmationVisible
    {
        get => isCheckmarkOfAffirmationVisible;
        set => SetProperty(ref isCheckmarkOfAffirmationVisible, value);
    }

    public bool IsAnimationEnabled
    {
        get => isAnimationEnabled;
        private set => SetProperty(ref isAnimationEnabled, value);
    }

    public bool IsDelaying
    {
        get => isDelaying;
        private set => SetProperty(ref isDelaying, value);
    }

    public bool IsCoinDragActive { get; private set; }
    public bool IsBudgetItemReorderActive { get; private set; }

    private bool isCoinDrawerVisible;
    private bool isUndoCoinVisible;
    private bool isDrawerCloseButtonVisible;
    private bool isBlueCoinVisible;
    private bool isCheckmarkOfAffirmationVisible;
    private bool pageActive;
    private bool transactionOpenedFromDrawer;
    /// <summary>
    /// Set by TransactionAllocating when the last coin is allocated while the page is inactive;
    /// OnAppearingAsync turns it into a visible checkmark and clears it.
    /// </summary>
    private bool animateCheckmarkOfAffirmation;
    /// <summary>
    /// Every wait in this class goes through this function, except the fixed 50 ms pause in
    /// ProcessOldTransactionsAsync.
    /// </summary>
    private readonly Func<int, Task> delayProvider;
    private bool isDelaying;
    /// <summary>
    /// The most recent caller of QuickHideCoinDrawerAsync. Only that caller can restore the hidden
    /// elements, and it stays set until a matching QuickShowCoinDrawerAsync clears it.
    /// </summary>
    private object? quickHideCaller;
    private bool isTabBarVisible = true;
    private bool isAnimationEnabled = true;
    /// <summary>
    /// The first OnAppearingAsync that shows the blue coin waits FirstAppearingDelayMs; later calls
    /// wait AppearingDelayMs.
    /// </summary>
    private bool firstOnAppearing = true;
    private readonly Dictionary<string, (Func<bool> Getter, Action<bool> Setter)> quickVisibilityActions;
    private const int FirstAppearingDelayMs= 1000;
    private const int AppearingDelayMs = 500;
    private const int AnimationDelayMs = 350;
    /// <summary>
    /// Holds the visibility each element had when it was quick-hidden, keyed by the same property
    /// names as quickVisibilityActions.
    /// </summary>
    private readonly Dictionary<string, bool> elementVisibilityCache = new();

    public CoinDrawerViewModel(ITransactionsModel transactionsModel, ITransactionCoinViewModelFactory coinViewModelFactory, Func<int, Task>? delayProvider = null)
    {
        this.transactionsModel = transactionsModel;
        this.coinViewModelFactory = coinViewModelFactory;
        // Any Func<int, Task> can be passed in place of Task.Delay.
        this.delayProvider = delayProvider ?? Task.Delay;

        // The snapshot, the initial coins and the CollectionChanged subscription are all made
        // while the read lock from GetReadLock is held.
        using (this.transactionsModel.Transactions.GetReadLock())
        {
            transactions = transactionsModel.Transactions.ToList();
            // AddRange enumerates the lazy GetUnallocatedTransactions once. That subscribes
            // AllocationsChanged on every transaction, but coins are created only for those
            // without allocations.
            UnallocatedTransactions.AddRange(GetUnallocatedTransactions(transactions));
            transactionsModel.Transactions.CollectionChanged += OnTransactionsCollectionChange;
            ((INotifyPropertyChanged)UnallocatedTransactions).PropertyChanged += (_, e) =>
            {
                // UnallocatedTransactionCount is computed from Count, so it is raised whenever the
                // collection reports a new Count.
                if (e.PropertyName == nameof(UnallocatedTransactions.Count))
                {
                    OnPropertyChanged(nameof(UnallocatedTransactionCount));
                }
            };
        }
        this.quickVisibilityActions = BuildQuickActionDictionary();

        CloseDrawerCommand = new AsyncRelayCommand(CloseDrawerAsync);
        OpenDrawerCommand = new AsyncRelayCommand(OpenDrawer);
    }

    public async Task QuickHideCoinDrawerAsync(object caller)
    {
        var previousCaller = quickHideCaller;

        quickHideCaller = caller;
        // A nested hide only records the new caller. The cache keeps the visibilities saved by the
        // first hide, so restoring cannot bring back the all-hidden state.
        if (previousCaller is not null)
        {
            return;
        }

        // Waiting the same AnimationDelayMs that CloseDrawerAsync waits while IsDelaying is set
        // lets its final visibility assignments come before they are cached here.
        if (isDelaying)
        {
            await delayProvider(AnimationDelayMs);
        }

        IsAnimationEnabled = false;

        // Each of the six tracked flags is saved, then forced to false.
        foreach (var (key, (getter, setter)) in quickVisibilityActions)
        {
            elementVisibilityCache[key] = getter();
            setter(false);
        }
    }

    public async Task QuickShowCoinDrawerAsync(object caller)
    {
        if (isDelaying)
        {
            await delayProvider(AnimationDelayMs);
        }

        // A show from any caller other than the latest hider is ignored.
        if (quickHideCaller != caller)
        {
            return;
        }

        // we ran into issues so duplicate calls are ignored. We had issues when clicking
        // transactions where let's say 5 transactions were getting restored when we only
        // expected 1 to be restored.
        if (IsAnimationEnabled)
        {
            return;
        }

        // Animation is turned back on before the flags are restored.
        IsAnimationEnabled = true;

        foreach (var (key, fn) in quickVisibilityActions)
        {
            fn.Setter(elementVisibilityCache[key]);
        }

        quickHideCaller = null;
    }

    public async Task OnAppearingAsync()
    {
        pageActive = true;
        transactionOpenedFromDrawer = false;
        IsTabBarVisible = !IsCoinDrawerOpen;

        // With no coins, or with the drawer already open, the blue coin stays hidden and no delay
        // is waited. A checkmark deferred by TransactionAllocating is shown now and its flag is
        // consumed.
        if (UnallocatedTransactions.Count == 0 || IsCoinDrawerOpen)
        {
            IsBlueCoinVisible = false;
            firstOnAppearing = false;
            IsAnimationEnabled = true;
            IsCheckmarkOfAffirmationVisible = animateCheckmarkOfAffirmation;
            animateCheckmarkOfAffirmation = false;
            return;
        }

        // There's a bug where if the drawer animation happens immediately we don't
        // see the whole animation because there's a lot going on at the same time.
        // Having drawer animation happen after the first transactions get populated fixes it
        if (firstOnAppearing)
        {
            await delayProvider(FirstAppearingDelayMs);
            firstOnAppearing = false;
        }
        else
        {
            await delayProvider(AppearingDelayMs);
        }

        // Raises a change for the collection itself after the delay, then checks Count and
        // IsCoinDrawerOpen again, because either may have changed while waiting.
        OnPropertyChanged(nameof(UnallocatedTransactions));
        IsAnimationEnabled = true;
        IsBlueCoinVisible = UnallocatedTransactions.Count > 0 && !IsCoinDrawerOpen;
    }

    public void OnDisappearing()
    {
        // With pageActive false, TransactionAllocating defers the checkmark and
        // OnTransactionModelAllocationsChange no longer opens the drawer.
        pageActive = false;
        IsAnimationEnabled = false;
    }

    public IAsyncRelayCommand CloseDrawerCommand { get; }
    public IRelayCommand OpenDrawerCommand { get; }

    public void CoinDragStart()
    {
        IsCoinDragActive = true;
        IsUndoCoinVisible = true;
        IsCoinDrawerVisible = false;
    }

    /// <summary>
    /// While the checkmark shows that the last coin was allocated, the drawer stays hidden after a
    /// drop.
    /// </summary>
    public void CoinDrop()
    {
        IsCoinDragActive = false;
        if (IsCheckmarkOfAffirmationVisible)
        {
            return;
        }

        IsUndoCoinVisible = false;
        IsCoinDrawerVisible = true;
    }

    public void TransactionAllocating(ITransactionCoinViewModel viewModel)
    {
        // Removing the last coin closes the drawer. The checkmark is shown at once only if the
        // page is active. If the page is inactive and the transaction was opened from the drawer,
        // the checkmark is saved for the next OnAppearingAsync. Otherwise it is set to false.
        UnallocatedTransactions.Remove(viewModel);

        if (UnallocatedTransactions.Count == 0)
        {
            // This does not block on the task; it completes synchronously only when no delay is
            // pending and the count is zero, and otherwise finishes after the pending delay.
            _ = CloseDrawerAsync();
            if (!pageActive && transactionOpenedFromDrawer)
            {
                animateCheckmarkOfAffirmation = true;
                return;
            }

            IsCheckmarkOfAffirmationVisible = pageActive;
        }
    }

    public void TransactionOpenedFromDrawer()
    {
        transactionOpenedFromDrawer = true;
    }

    public void BudgetItemReorderStarted()
    {
        IsBudgetItemReorderActive = true;
    }

    public void BudgetItemReorderEnded()
    {
        IsBudgetItemReorderActive = false;
    }

    /// <summary>
    /// Orders ascending by Date, then by ordinal Id for equal dates. FindInsertPosition inverts its
    /// branches so the list comes out newest first.
    /// </summary>
    private static int CompareTransactions(ITransactionCoinViewModel left, ITransactionCoinViewModel right)
    {
        var compare = left.Date.CompareTo(right.Date);
        return compare == 0 ? String.Compare(left.Id, right.Id, StringComparison.Ordinal) : compare;
    }

    private async Task CloseDrawerAsync()
    {
        if (IsDelaying)
        {
            await delayProvider(AnimationDelayMs);
        }

        // The drawer elements are hidden at once. With no coins left, only the tab bar comes back,
        // and no delay is waited.
        IsCoinDrawerVisible = false;
        IsUndoCoinVisible = false;
        IsDrawerCloseButtonVisible = false;
        IsCoinDrawerOpen = false;
        if (UnallocatedTransactions.Count == 0)
        {
            IsTabBarVisible = true;
            return;
        }

        // While IsDelaying is true, the other drawer paths wait AnimationDelayMs before changing
        // flags. After the delay, the blue coin and tab bar are shown.
        IsDelaying = true;
        await delayProvider(AnimationDelayMs);

        IsAnimationEnabled = true;
        IsBlueCoinVisible = true;
        IsTabBarVisible = true;
        IsDelaying = false;
    }

    private async Task OpenDrawer()
    {
        if (IsDelaying)
        {
            await delayProvider(AnimationDelayMs);
        }

        IsCoinDrawerOpen = true;
        IsCoinDrawerVisible = true;
        IsDrawerCloseButtonVisible = true;
        IsUndoCoinVisible = false;
        IsBlueCoinVisible = false;
        IsTabBarVisible = false;
    }

    private async void OnTransactionsCollectionChange(object? sender,
        System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
        // A Reset rebuilds everything. Other actions handle added items before removed ones, so a
        // Replace gets both.
        if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Reset)
        {
            ProcessTransactionsReset();
            return;
        }

        if (e.NewItems is not null)
        {
            var newTransactions = e.NewItems.OfType<ITransactionModel>().ToList();
            ProcessNewTransactions(newTransactions);
        }

        if (e.OldItems is not null)
        {
            var oldTransactions = e.OldItems.OfType<ITransactionModel>().ToList();
            await ProcessOldTransactionsAsync(oldTransactions);
        }
    }

    private void OnTransactionCoinViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        // Only Date or Merchant changes trigger a reorder, and only for coins still in the drawer.
        if (sender is not ITransactionCoinViewModel model ||
            (e.PropertyName != nameof(TransactionModel.Date) && e.PropertyName != nameof(TransactionModel.Merchant)))
        {
            return;
        }

        var unallocatedTransaction = UnallocatedTransactions.FirstOrDefault(t => t.Id == model.Id);

        if (unallocatedTransaction is null)
        {
            return;
        }

        // OrderByDescending is stable, so coins with equal dates keep their current order. Each
        // position is then fixed by moving the coin that belongs there.
        var sortedTransactions = UnallocatedTransactions.OrderByDescending(t => t.Date).ToList();

        for (var newIndex = 0; newIndex < sortedTransactions.Count; newIndex++)
        {
            var orderedTransaction = sortedTransactions[newIndex];
            // Example: order [B, A, C] with sorted target [A, B, C]. At index 0, A is moved from 1
            // to 0, giving [A, B, C], and the later indices already match.
            if (!ReferenceEquals(orderedTransaction, UnallocatedTransactions[newIndex]))
            {
                var oldIndex = UnallocatedTransactions.IndexOf(orderedTransaction);
                UnallocatedTransactions.Move(oldIndex, newIndex);
            }
        }
    }

    private void OnTransactionModelAllocationsChange(object? sender, EventArgs e)
    {
        if (sender is not ITransactionModel transaction)
        {
            return;
        }

        var existingUnallocatedTransaction = UnallocatedTransactions.FirstOrDefault(t => t.Id == transaction.Id);

        // A transaction with no allocations gets a coin unless one already exists. A transaction
        // that gained allocations loses its coin through the same path as a drag allocation.
        if (transaction.Allocations.Count == 0)
        {
            if (existingUnallocatedTransaction is not null)
            {
                return;
            }

            var coins = new[] { CreateViewModel(transaction) };
            InsertSortedTransaction(coins);
            // The checkmark is hidden with animation briefly off, so it disappears without
            // animating.
            if (IsCheckmarkOfAffirmationVisible)
            {
                IsAnimationEnabled = false;
                IsCheckmarkOfAffirmationVisible = false;
                IsAnimationEnabled = true;
            }

            // The first coin to arrive while the page is active opens the drawer.
            if (pageActive && UnallocatedTransactions.Count == 1)
            {
                _ = OpenDrawer();
            }
        }
        else if (existingUnallocatedTransaction is not null)
        {
            DisposeTransactionCoinViewModel(existingUnallocatedTransaction);
            TransactionAllocating(existingUnallocatedTransaction);
        }
    }

    private void ProcessTransactionsReset()
    {
        // Every handler is removed before re-snapshotting; GetUnallocatedTransactions then
        // subscribes the new set again.
        foreach (var vm in UnallocatedTransactions)
        {
            DisposeTransactionCoinViewModel(vm);
        }

        foreach (var transaction in transactions)
        {
            DisposeTransaction(transaction);
        }

        transactions.Clear();
        transactions.AddRange(transactionsModel.Transactions);
        UnallocatedTransactions.Reset(GetUnallocatedTransactions(transactions));
    }

    /// <summary>
    /// Every added transaction is subscribed. Only those without allocations are inserted, each by
    /// binary search.
    /// </summary>
    private void ProcessNewTransactions(IList<ITransactionModel> newItems)
    {
        if (newItems.Count == 0)
        {
            return;
        }

        transactions.AddRange(newItems);
        InsertSortedTransaction(GetUnallocatedTransactions(newItems));
    }

    private async Task ProcessOldTransactionsAsync(System.Collections.IEnumerable oldItems)
    {
        // Built once before the loop, so UnallocatedTransactions must hold at most one coin per
        // Id; ToDictionary throws on a duplicate key.
        var existingTransactions = UnallocatedTransactions.ToDictionary(t => t.Id, t => t);

        foreach (ITransactionModel oldTransaction in oldItems)
        {
            DisposeTransaction(oldTransaction);
            transactions.Remove(oldTransaction);

            if (existingTransactions.TryGetValue(oldTransaction.Id, out var existingTransaction))
            {
                UnallocatedTransactions.Remove(existingTransaction);
                // Removing the last coin closes the drawer, as in TransactionAllocating.
                if (UnallocatedTransactions.Count == 0)
                {
                    CloseDrawerAsync();
                }
            }
            
            // This is required to stop a crash
            await Task.Delay(50);  
        }
    }

    private void InsertSortedTransaction(IEnumerable<ITransactionCoinViewModel> coins)
    {
        foreach (var coin in coins)
        {
            var insertPosition = FindInsertPosition(coin);
            UnallocatedTransactions.Insert(insertPosition, coin);
        }
    }

    /// <summary>
    /// Binary search over the newest-first list. Example: dates [Jan 5, Jan 3, Jan 1] with a new
    /// Jan 2. At mid 1, Jan 2 is older than Jan 3, so left becomes 2. At mid 2, Jan 2 is newer than
    /// Jan 1, so right becomes 1. It returns 2, giving [5, 3, 2, 1]. An exact match on both date
    /// and Id returns that index.
    /// </summary>
    private int FindInsertPosition(ITransactionCoinViewModel newCoin)
    {
        var left = 0;
        var right = UnallocatedTransactions.Count - 1;

        while (left <= right)
        {
            var mid = left + (right - left) / 2;
            var compare = CompareTransactions(newCoin, UnallocatedTransactions[mid]);

            if (compare < 0)
            {
                left = mid + 1;
            }
            else if (compare > 0)
            {
                right = mid - 1;
            }
            else
            {
                return mid;
            }
        }

        return left;
    }

    private ITransactionCoinViewModel CreateViewModel(ITransactionModel model)
    {
        // Each coin created here is subscribed for reordering; DisposeTransactionCoinViewModel
        // removes that handler.
        var viewModel = coinViewModelFactory.Create(model);
        viewModel.PropertyChanged += OnTransactionCoinViewModelPropertyChanged;
        return viewModel;
    }

    private void DisposeTransactionCoinViewModel(ITransactionCoinViewModel vm)
    {
        vm.PropertyChanged -= OnTransactionCoinViewModelPropertyChanged;
        vm.Dispose();
    }

    private void SubscribeTransaction(ITransactionModel transaction)
    {
        transaction.AllocationsChanged += OnTransactionModelAllocationsChange;
    }

    private void DisposeTransaction(ITransactionModel transaction)
    {
        transaction.AllocationsChanged -= OnTransactionModelAllocationsChange;
    }

    /// <summary>
    /// Lazy iterator: subscriptions and coin creation happen only when the result is enumerated,
    /// newest first by Date.
    /// </summary>
    private IEnumerable<ITransactionCoinViewModel> GetUnallocatedTransactions(
        IEnumerable<ITransactionModel> transactionModels)
    {
        var orderedTransactions = transactionModels.OrderByDescending(t => t.Date);
        foreach (var transaction in orderedTransactions)
        {
            SubscribeTransaction(transaction);
            if (transaction.Allocations.Count == 0)
            {
                yield return CreateViewModel(transaction);
            }
        }
    }

    // Used when getting/restoring visibility for objects of interest
    private Dictionary<string, (Func<bool> Getter, Action<bool> Setter)> BuildQuickActionDictionary()
    {
        return new Dictionary<string, (Func<bool>, Action<bool>)>
        {
            { nameof(IsTabBarVisible), (() => IsTabBarVisible, v => IsTabBarVisible = v) },
            { nameof(IsCoinDrawerVisible), (() => IsCoinDrawerVisible, v => IsCoinDrawerVisible = v) },
            { nameof(IsUndoCoinVisible), (() => IsUndoCoinVisible, v => IsUndoCoinVisible = v) },
            {
                nameof(IsDrawerCloseButtonVisible),
                (() => IsDrawerCloseButtonVisible, v => IsDrawerCloseButtonVisible = v)
            },
            { nameof(IsBlueCoinVisible), (() => IsBlueCoinVisible, v => IsBlueCoinVisible = v) },
            {
                nameof(IsCheckmarkOfAffirmationVisible),
                (() => IsCheckmarkOfAffirmationVisible, v => IsCheckmarkOfAffirmationVisible = v)
            },
        };
    }
}
