/*
 * Turns the live transaction list into month groups, newest first, for a virtualized list view,
 * and keeps visible, selected and unallocated counts. The constructor builds one published
 * change-set pipeline. Transactions keyed by Id become cell view models and pass a filter that is
 * rebuilt when the selected budget or the throttled search term changes. Four subscribers share
 * that pipeline: one groups, sorts and binds into Cells on the main thread, and the others
 * recompute counts and raise PropertyChanged.
 */
using System.Collections;
using System.Globalization;
using System.Reactive.Concurrency;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Runtime.CompilerServices;
using DynamicData;
using DynamicData.Binding;
using EveryDollar.Common;
using EveryDollar.Domains.Transactions.Models;
using EveryDollar.Domains.Transactions.ViewModels;
using EveryDollar.Domains.Transactions.ViewModels.Factories;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Adapters;
using Lorrivik.Logging.Loggers.Mobile;

namespace EveryDollar.Domains.Transactions.Views;

using System.ComponentModel;

public sealed class TransactionListAdapter : VirtualListViewAdapterBase<DateTime, ITransactionCellViewModel>,
    ITransactionListAdapter
{
    private readonly AppData appData;
    private readonly CompositeDisposable disposable;
    private readonly ObservableCollectionExtended<GroupedTransactions> transactionGroups = new();
    private string? searchTerm;

    public TransactionListAdapter(
        ITransactionsModel transactionsModel,
        ITransactionCellViewModelFactory viewModelFactory,
        AppData appData,
        [FromKeyedServices("MainThreadScheduler")]
        IScheduler mainThreadScheduler,
        [FromKeyedServices("TaskPoolScheduler")]
        IScheduler taskpoolThreadScheduler)
    {
        this.appData = appData;
        // Emits a new predicate on each budget change and, after 100 ms without further edits, on
        // each search-term change; Filter reapplies the newest predicate to every item.
        IObservable<Func<ITransactionCellViewModel, bool>> transactionsFilter = appData
            .WhenValueChanged(data => data.SelectedBudgetId)
            .Select(_ => ShouldShowTransaction(SearchTerm))
            .Merge(this.WhenValueChanged(transaction => transaction.SearchTerm)
                .Throttle(TimeSpan.FromMilliseconds(100), taskpoolThreadScheduler)
                .Select(ShouldShowTransaction));

        // StartWithEmpty lets the count subscribers emit 0 before any data arrives. Publish shares
        // one pipeline, so each transaction gets one view model, which DisposeMany disposes when
        // it is removed.
        IConnectableObservable<IChangeSet<ITransactionCellViewModel, string>> transactionsChangeSet =
            transactionsModel
                .Transactions
                .ToObservableChangeSet(x => x.Id)
                .Transform(viewModelFactory.Create)
                .Filter(transactionsFilter)
                .DisposeMany()
                .StartWithEmpty()
                .Publish();

        var disposable = new CompositeDisposable();

        // Changes are collected for 200 ms before grouping by month and sorting newest first; a
        // batch above 100 changes makes the sort send a reset instead of single moves. Binding
        // runs on the main thread because the view reads Cells there, and each update calls
        // InvalidateData.
        disposable.Add(transactionsChangeSet
            .GroupOnProperty(t => t.Month)
            .Batch(TimeSpan.FromMilliseconds(200), taskpoolThreadScheduler)
            .Transform(group => new GroupedTransactions(group, InvalidateData, mainThreadScheduler))
            .SortBy(group => group.Month, SortDirection.Descending, resetThreshold: 100)
            .ObserveOn(mainThreadScheduler)
            .Bind(transactionGroups)
            .DisposeMany()
            .Subscribe(_ => { InvalidateData(); }, ex => ex.LogException()));

        // AutoRefresh re-runs the filter when IsSelected changes on an existing item, so the count
        // follows selection changes as well as additions and removals.
        disposable.Add(transactionsChangeSet
            .AutoRefresh(t => t.IsSelected)
            .Filter(t => t.IsSelected)
            .QueryWhenChanged(query => query.Count)
            .ObserveOn(mainThreadScheduler)
            .Subscribe(count =>
            {
                SelectedTransactionsCount = count;
                OnPropertyChanged(nameof(SelectedTransactionsCount));
            }, ex => ex.LogException()));

        // Counts transactions whose HasAllocations is false, re-evaluated whenever that flag
        // changes.
        disposable.Add(transactionsChangeSet
            .AutoRefresh(t => t.HasAllocations)
            .Filter(t => !t.HasAllocations)
            .QueryWhenChanged(query => query.Count)
            .ObserveOn(mainThreadScheduler)
            .Subscribe(count =>
            {
                UnallocatedTransactionsCount = count;
                OnPropertyChanged(nameof(UnallocatedTransactionsCount));
            }, ex => ex.LogException()));

        disposable.Add(transactionsChangeSet
            .QueryWhenChanged(query => query.Count)
            .ObserveOn(mainThreadScheduler)
            .Subscribe(count =>
            {
                VisibleTransactionsCount = count;
                OnPropertyChanged(nameof(VisibleTransactionsCount));
            }, ex => ex.LogException()));

        // Connect comes last so every subscriber above is attached before the first change set
        // flows.
        disposable.Add(transactionsChangeSet.Connect());
        this.disposable = disposable;
    }

    public ObservableCollectionExtended<GroupedTransactions> Cells => transactionGroups;

    public int VisibleTransactionsCount { get; private set; }
    public int SelectedTransactionsCount { get; private set; }
    public int UnallocatedTransactionsCount { get; private set; }

    public string? SearchTerm
    {
        get => searchTerm;
        set
        {
            if (value == searchTerm)
            {
                return;
            }

            searchTerm = value;
            OnPropertyChanged(nameof(SearchTerm));
        }
    }

    /// <summary>
    /// These lookups index Cells directly, so indexes must match the latest bound state; an
    /// out-of-range index throws.
    /// </summary>
    public override DateTime GetSection(int sectionIndex)
    {
        return transactionGroups[sectionIndex].Month;
    }

    public override ITransactionCellViewModel GetItem(int sectionIndex, int itemIndex)
    {
        return transactionGroups[sectionIndex][itemIndex];
    }

    public override int GetNumberOfItemsInSection(int sectionIndex)
    {
        return transactionGroups[sectionIndex].Count;
    }

    public override int GetNumberOfSections()
    {
        return transactionGroups.Count;
    }

    /// <summary>
    /// Ends all four subscriptions and the connection, and DisposeMany then disposes the groups and
    /// cell view models.
    /// </summary>
    public void Dispose()
    {
        disposable.Dispose();
    }

    public IEnumerable<ITransactionCellViewModel> GetTransactions() =>
        transactionGroups.SelectMany(x => x);

    public event PropertyChangedEventHandler? PropertyChanged;

    /// <summary>
    /// A transaction with a non-empty BudgetId other than the selected one is hidden. Otherwise an
    /// empty current search term shows everything, and a non-empty one is trimmed and matched
    /// case-insensitively. Example: " coffee " becomes "coffee" and matches merchant "Coffee Shop";
    /// "12.5" matches an amount of 12.5 through its invariant text.
    /// </summary>
    public Func<ITransactionCellViewModel, bool> ShouldShowTransaction(string? searchTearm)
    {
        return (transaction) =>
        {
            if (!string.IsNullOrEmpty(transaction.BudgetId) && transaction.BudgetId != this.appData.SelectedBudgetId)
            {
                return false;
            }

            var value = searchTerm;

            if (string.IsNullOrEmpty(value))
            {
                return true;
            }

            ReadOnlySpan<char> filter = value.AsSpan().Trim();

            if (TextContains(transaction.Merchant, filter)
                || TextContains(transaction.Amount.ToCurrencyString(), filter)
                || TextContains(
                    transaction.Amount.ToString(CultureInfo.InvariantCulture),
                    filter)
                || TextContains(transaction.Note, filter)
                || TextContains(transaction.CheckNumber, filter)
                || TextContains(transaction.SourceBankAccount, filter))
            {
                return true;
            }

            return false;
        };
    }

    private void OnPropertyChanged([CallerMemberName] string? propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Null text never matches, and an empty filter matches any non-null text.
    /// </summary>
    internal static bool TextContains(string? text, ReadOnlySpan<char> filter) =>
        text != null && text.AsSpan().Contains(filter, StringComparison.OrdinalIgnoreCase);
}
