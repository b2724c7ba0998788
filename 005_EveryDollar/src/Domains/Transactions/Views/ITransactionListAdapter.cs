/*
 * Adapter that feeds a virtual list view with transaction cell view models grouped into
 * GroupedTransactions cells. It also exposes the flat transaction list, the visible, selected and
 * unallocated counts, and a settable search term.
 */
using System.ComponentModel;
using System.Collections.Generic;
using Microsoft.Maui.Adapters;
using EveryDollar.Domains.Transactions.ViewModels;
using DynamicData.Binding;

namespace EveryDollar.Domains.Transactions.Views;

public interface ITransactionListAdapter : IVirtualListViewAdapter, INotifyPropertyChanged, IDisposable
{
    IEnumerable<ITransactionCellViewModel> GetTransactions();

    ObservableCollectionExtended<GroupedTransactions> Cells { get; }

    int VisibleTransactionsCount { get; }

    int SelectedTransactionsCount { get; }

    int UnallocatedTransactionsCount { get; }

    string SearchTerm { get; set; }
}
