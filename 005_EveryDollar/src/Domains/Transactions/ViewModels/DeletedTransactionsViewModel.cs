/*
 * Keeps a month-grouped list of deleted-transaction cells in step with the model's
 * deleted-transactions collection, and tracks how many cells are selected in multi-select mode.
 * Any change to that collection discards every cell and rebuilds the groups, after unhooking the
 * old cells' handlers. Each new cell's PropertyChanged adjusts a running SelectedCount. Turning
 * multi-select off clears all selections and zeroes the count. Dispose must be called to detach
 * from the model's collection event.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Common;
using EveryDollar.Domains.Transactions.Models;
using EveryDollar.Domains.Transactions.ViewModels.Factories;


namespace EveryDollar.Domains.Transactions.ViewModels;

public class DeletedTransactionsViewModel : ObservableObject, IDisposable
{
    /// <summary>
    /// SelectText shows "Select" outside multi-select mode and "Done" inside it.
    /// </summary>
    private const string Select = "Select";
    private const string Done = "Done";
    private readonly ITransactionsModel model;
    private readonly ITransactionCellViewModelFactory cellFactory;
    private BatchObservableCollection<GroupedTransactionCellViewModel> groupedDeletedTransactions;
    private int selectedCount;
    private bool isMultiSelectEnabled;
    private string selectText;
    private bool isInputEnabled = true;
    
    public DeletedTransactionsViewModel(ITransactionsModel model, ITransactionCellViewModelFactory cellFactory)
    {
        this.model = model;
        this.cellFactory = cellFactory;
        // This subscription is what keeps the grouped list current; Dispose removes it.
        this.model.DeletedTransactions.CollectionChanged += OnCollectionChanged;
        groupedDeletedTransactions = GetGroupedTransactions();
        // After flipping the mode, SetSelectedCount recounts selections when entering multi-select
        // and clears them when leaving.
        ToggleMultiSelectCommand = new RelayCommand(() =>
        {
            IsMultiSelectEnabled = !IsMultiSelectEnabled;
            SetSelectedCount();
        });
        SetSelectedCount();
    }

    public bool IsMultiSelectEnabled {
        get => isMultiSelectEnabled;
        set => SetProperty(ref isMultiSelectEnabled, value);
    }

    public bool IsInputEnabled {
        get => isInputEnabled;
        set => SetProperty(ref isInputEnabled, value);
    }

    public int SelectedCount {
        get => selectedCount;
        set => SetProperty(ref selectedCount, value);
    }

    public string SelectText {
        get => selectText;
        set => SetProperty(ref selectText, value);
    }

    public BatchObservableCollection<GroupedTransactionCellViewModel> GroupedDeletedTransactions
    {
        get => groupedDeletedTransactions;
        private set => SetProperty(ref groupedDeletedTransactions, value);
    }

    public IRelayCommand ToggleMultiSelectCommand { get; }

    public async Task RestoreMultipleTransactionsAsync(CancellationToken cancellationToken)
    {
        IsInputEnabled = false;
        // Ids of selected cells across all groups, de-duplicated. An empty set is still sent when
        // nothing is selected.
        var transactionIds = groupedDeletedTransactions
            .SelectMany(g => g.Where(t => t.IsSelected).Select(t => t.Id))
            .ToHashSet();
        // Input is enabled again whether the restore succeeds, fails or is cancelled.
        try
        {
            await model.RestoreTransactionsAsync(transactionIds, cancellationToken);
        }
        finally
        {
            IsInputEnabled = true;
        }
    }

    public void Dispose()
    {
        model.DeletedTransactions.CollectionChanged -= OnCollectionChanged;
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// In multi-select the count is rebuilt from scratch. Outside it, the count is forced to 0 and
    /// each selected cell is cleared. Those clears raise IsSelected changes, but the cell handler
    /// ignores them because multi-select is already off, so the count stays 0.
    /// </summary>
    private void SetSelectedCount()
    {
        if (IsMultiSelectEnabled)
        {
            SelectedCount = groupedDeletedTransactions
                .SelectMany(g => g.Where(t => t.IsSelected))
                .Count();
            SelectText = Done;
        }
        else
        {
            SelectedCount = 0;
            SelectText = Select;
            foreach (var t in groupedDeletedTransactions.SelectMany(g => g.Where(t => t.IsSelected)))
            {
                t.IsSelected = false;
            }
        }
    }

    private void OnCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
        // Old cells are unhooked before they are replaced, so they no longer adjust SelectedCount.
        foreach (var t in groupedDeletedTransactions.SelectMany(g => g))
        {
            t.PropertyChanged -= OnDeletedTransactionCellPropertyChanged;
        }
        // The whole collection is replaced, raising a change for GroupedDeletedTransactions rather
        // than item-level changes.
        RefreshGroupedTransactions();
        // Recounts against the rebuilt cells so the count matches the new list.
        SetSelectedCount();
        // An emptied list leaves multi-select mode; SelectedCount is already 0 here because there
        // are no cells.
        if (groupedDeletedTransactions.Count == 0) IsMultiSelectEnabled = false;
    }
    
    private ITransactionCellViewModel CreateDeletedTransactionCellViewModel(IDeletedTransactionModel deletedTransaction)
    {
        var vm = cellFactory.CreateDeleted(deletedTransaction);
        // Every cell created for the list is hooked here; OnCollectionChanged unhooks them all
        // before the next rebuild.
        vm.PropertyChanged += OnDeletedTransactionCellPropertyChanged;
        return vm;
    }

    private void OnDeletedTransactionCellPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        if (sender is not ITransactionCellViewModel vm)
        {
            return;
        }
        
        // The count changes incrementally and only in multi-select mode. It relies on IsSelected
        // change events firing once per real change; for example, 2 selected and one cleared gives
        // 1.
        if (IsMultiSelectEnabled && e.PropertyName is nameof(ITransactionCellViewModel.IsSelected))
        {
            SelectedCount += vm.IsSelected ? 1 : -1;
        }
    }
    
    private void RefreshGroupedTransactions()
    {
        GroupedDeletedTransactions = GetGroupedTransactions();
    }

    private BatchObservableCollection<GroupedTransactionCellViewModel> GetGroupedTransactions()
    {
        // Each deleted transaction becomes a cell, and creating it also subscribes to it. Cells
        // are ordered newest date first, then by merchant, and grouped by year and month. GroupBy
        // keeps first-seen order, so groups run newest month first. Each group's header date comes
        // from its first, latest item.
        return new(model.DeletedTransactions
            .Select(CreateDeletedTransactionCellViewModel)
            .OrderByDescending(t => t.Date)
            .ThenBy(t => t.Merchant)
            .GroupBy(t => new { t.Date.Year, t.Date.Month })
            .Select(t => new GroupedTransactionCellViewModel(Dates.GetStartOfMonth(t.First().Date),
                new BatchObservableCollection<ITransactionCellViewModel>(t.ToHashSet()))));
    }
}
