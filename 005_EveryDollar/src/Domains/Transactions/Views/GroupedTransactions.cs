/*
 * Keeps one month's group of transaction cells as a sorted collection that updates itself. The
 * constructor connects to the group's cache, moves each change set onto the given scheduler, sorts
 * it into this collection, marks the last cell, then runs the callback. Errors are only logged,
 * and Dispose ends the subscription.
 */
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using DynamicData;
using DynamicData.Binding;
using EveryDollar.Domains.Transactions.ViewModels;

namespace EveryDollar.Domains.Transactions.Views;

public sealed class GroupedTransactions : ObservableCollectionExtended<ITransactionCellViewModel>, IDisposable
{
    private readonly IDisposable _disposable;
    public DateTime Month { get; }

    public GroupedTransactions(
        IGroup<ITransactionCellViewModel, string, DateTime> group,
        Action notifiyChange,
        IScheduler mainThreadScheduler)
    {
        Month = group.Key;

        _disposable = group.Cache.Connect()
            .ObserveOn(mainThreadScheduler)
            .SortAndBind(
                this,
                TransactionSortComparer.Instance)
            .Do(_ =>
            {
                // Any change set can move which cell is last, so the flag is recomputed for every
                // cell.
                for (var i = 0; i < Count; i++)
                {
                    this[i].IsLastItem = i == Count - 1;
                }
            })
            .Subscribe(_ => notifiyChange(), ex =>
            {
                Lorrivik.Logging.Loggers.Mobile.LoggingExtensions.LogException(ex);
            });
    }

    public void Dispose() => _disposable.Dispose();
    
    internal class TransactionSortComparer : IComparer<ITransactionCellViewModel>
    {
        public static readonly TransactionSortComparer Instance = new();

        public int Compare(ITransactionCellViewModel? x, ITransactionCellViewModel? y)
        {
            if (ReferenceEquals(x, y)) return 0;

            // A null sorts before a non-null, and two nulls are handled by the reference check
            // above.
            if (y == null) return 1;

            if (x == null) return -1;

            // The result is negated so newer dates come first, and equal dates fall back to an
            // ordinal merchant comparison.
            var dateResult = -x.Date.CompareTo(y.Date);

            return dateResult == 0
                ? string.Compare(x.Merchant, y.Merchant, StringComparison.Ordinal)
                : dateResult;
        }
    }
}
