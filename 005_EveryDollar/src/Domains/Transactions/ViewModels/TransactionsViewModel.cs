/*
 * Backs the transactions screen. List cells, counts and the search term come from the list
 * adapter, while refresh, delete and track actions go to the transactions model. The constructor
 * subscribes to change events from both and re-raises the properties derived from them; Dispose
 * removes those handlers. Multi-select mode switches the header between the selected count with a
 * Done button and the unallocated count with a Select button, and leaving the mode clears every
 * cell's selection. Refreshes supersede one another by cancelling the previous token source.
 */
using System.ComponentModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DynamicData.Binding;
using EveryDollar.Domains.Transactions.Models;
using EveryDollar.Domains.Transactions.Views;

namespace EveryDollar.Domains.Transactions.ViewModels;

public sealed partial class TransactionsViewModel : ObservableObject, IDisposable
{
    public const string ScreenName = "Transactions";
    public const string DeleteAction = "Delete";
    private const string Select = "Select";
    private const string Done = "Done";

    private readonly ITransactionsModel model;
    /// <summary>
    /// Replaced on every refresh. The old source is cancelled, so an earlier refresh still in
    /// flight is abandoned.
    /// </summary>
    private CancellationTokenSource throttleCts = new();

    private int transactionHeaderCount;
    private string selectText;
    private bool isMultiSelectEnabled;
    private bool isProcessingCommand;
    private bool isRefreshing;

    /// <summary>
    /// Starts true so input is accepted before anything sets it.
    /// </summary>
    private bool isInputEnabled = true;

    public TransactionsViewModel(ITransactionsModel model, ITransactionListAdapter adapter)
    {
        Adapter = adapter;
        this.model = model;
        this.model.PropertyChanged += OnTransactionsModelPropertyChanged;
        Adapter.PropertyChanged += OnAdapterPropertyChanged;
        // Sets the header count and button text once up front, before any adapter change event has
        // arrived.
        SetTransactionHeaderCount();
    }

    private void OnAdapterPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        switch (e.PropertyName)
        {
            // Either count may be on show depending on the mode, so a change to either one
            // recomputes the header.
            case nameof(ITransactionListAdapter.SelectedTransactionsCount):
            case nameof(ITransactionListAdapter.UnallocatedTransactionsCount):
                SetTransactionHeaderCount();
                break;
            case nameof(ITransactionListAdapter.VisibleTransactionsCount):
                OnPropertyChanged(nameof(IsMultiSelectButtonVisible));
                break;
            default:
                break;
        }
    }

    public ITransactionListAdapter Adapter { get; }

    public ObservableCollectionExtended<GroupedTransactions> Transactions => Adapter.Cells;

    public bool IsMultiSelectEnabled
    {
        get => isMultiSelectEnabled;
        private set => SetProperty(ref isMultiSelectEnabled, value);
    }

    public bool IsProcessingCommand
    {
        get => isProcessingCommand;
        set => SetProperty(ref isProcessingCommand, value);
    }

    /// <summary>
    /// Raised again whenever the adapter's visible count or the model's transactions change.
    /// </summary>
    public bool IsMultiSelectButtonVisible => Adapter.VisibleTransactionsCount > 0;

    public bool IsSearchBarVisible => model.IsAnyTransactionUntracked || model.IsAnyTransactionForSelectedBudget;

    public string SelectText
    {
        get => selectText;
        private set => SetProperty(ref selectText, value);
    }

    /// <summary>
    /// Passes straight through to the adapter, which keeps the term; this class raises no change
    /// notification for it.
    /// </summary>
    public string SearchTerm
    {
        get => Adapter.SearchTerm;
        set => Adapter.SearchTerm = value;
    }

    public bool IsInputEnabled
    {
        get => isInputEnabled;
        set => SetProperty(ref isInputEnabled, value);
    }

    public int TransactionHeaderCount
    {
        get => transactionHeaderCount;
        set => SetProperty(ref transactionHeaderCount, value);
    }

    public bool IsRefreshing
    {
        get => isRefreshing;
        set => SetProperty(ref isRefreshing, value);
    }

    public void Dispose()
    {
        model.PropertyChanged -= OnTransactionsModelPropertyChanged;
        Adapter.PropertyChanged -= OnAdapterPropertyChanged;
    }

    public async Task RefreshTransactionsAsync()
    {
        try
        {
            // Exchange installs a new source and returns the old one, which is then cancelled. An
            // earlier call awaiting that token ends in the catch below.
            await Interlocked.Exchange(ref throttleCts, new()).CancelAsync();
            await model.RefreshTransactionsAsync(throttleCts.Token);
        }
        catch (OperationCanceledException)
        {
            // Ignore cancellation exceptions, as they are expected when a newer refresh supersedes this one
        }
        finally
        {
            // Cleared on every outcome, including a superseded refresh, so the refresh indicator
            // stops.
            IsRefreshing = false;
        }
    }

    public async Task DeleteMultipleTransactionsAsync(CancellationToken cancellationToken)
    {
        // The selected ids are collected into a set, so duplicates collapse. An empty set is still
        // sent to the model.
        HashSet<string> transactionIds = [.. Adapter.GetTransactions().Where(t => t.IsSelected).Select(t => t.Id)];
        await model.DeleteTransactionsAsync(transactionIds, cancellationToken);
        // Sets the mode off rather than toggling it. SetTransactionHeaderCount then shows the
        // unallocated count and clears the selection. If the delete throws, neither step runs.
        IsMultiSelectEnabled = false;
        SetTransactionHeaderCount();
    }

    public async Task TrackMultipleTransactionsAsync(string budgetId, string budgetItemId, CancellationToken cancellationToken)
    {
        HashSet<string> transactionIds = [.. Adapter.GetTransactions().Where(t => t.IsSelected).Select(t => t.Id)];
        // Nothing is tracked when no cell is selected.
        if (transactionIds.Count > 0)
        {
            await model.TrackTransactionsAsync(transactionIds, budgetId, budgetItemId, cancellationToken);
            // Toggles rather than forcing the mode off, so this leaves multi-select only when it
            // was on.
            ToggleMultiSelect();
        }
    }

    public async Task DeleteTransactionAsync(string transactionId, CancellationToken cancellationToken)
    {
        await model.DeleteTransactionAsync(transactionId, cancellationToken);
    }

    /// <summary>
    /// The attribute makes the toolkit generate a ToggleMultiSelectCommand for the view to bind to.
    /// </summary>
    [RelayCommand]
    internal void ToggleMultiSelect()
    {
        IsMultiSelectEnabled = !IsMultiSelectEnabled;
        SetTransactionHeaderCount();
    }

    private void SetTransactionHeaderCount()
    {
        if (IsMultiSelectEnabled)
        {
            TransactionHeaderCount = Adapter.SelectedTransactionsCount;
            SelectText = Done;
        }
        else
        {
            TransactionHeaderCount = Adapter.UnallocatedTransactionsCount;
            SelectText = Select;

            // Leaving multi-select clears every cell's flag, so the next selection starts empty.
            foreach (ITransactionCellViewModel item in Adapter.GetTransactions())
            {
                item.IsSelected = false;
            }
        }
    }

    private void OnTransactionsModelPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        switch (e.PropertyName)
        {
            // Any of these three model changes can alter the derived visibility properties, so all
            // three are re-raised together.
            case nameof(ITransactionsModel.IsAnyTransactionUntracked) or nameof(ITransactionsModel.IsAnyTransactionForSelectedBudget) or nameof(ITransactionsModel.Transactions):

                OnPropertyChanged(nameof(IsMultiSelectButtonVisible));
                OnPropertyChanged(nameof(IsMultiSelectEnabled));
                OnPropertyChanged(nameof(IsSearchBarVisible));
                break;
        }
    }
}
