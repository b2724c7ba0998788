/*
 * Shows an existing due-date budget item cell a second time, in a Favorites group. Most values are
 * forwarded to that wrapped cell, but this object keeps its own editable amount and edit state.
 * EditCommand enters edit mode. EditingCompleteCommand leaves it, writes the local amount into the
 * wrapped cell and runs the wrapped cell's own completion command. Every property change of the
 * wrapped cell is re-raised here, and Dispose detaches that subscription.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Domains.Budget.Models.BudgetItems;
using Lorrivik.DesignSystem.Mobile.Symbols;

namespace EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell;

public class FavoriteBudgetItemCellViewModel : ObservableObject, IDueDateBudgetItemCellViewModel
{
    private bool isEditing;
    private decimal amount;
    private RdsColors backgroundColor = RdsColors.Surface;

    public FavoriteBudgetItemCellViewModel(
        IDueDateBudgetItemCellViewModel budgetItemModel)
    {
        EditCommand = new RelayCommand(OnEdit);
        EditingCompleteCommand = new AsyncRelayCommand(OnEditCompleteAsync);

        CellViewModel = budgetItemModel;
        // Seeded from the wrapped cell so the copy starts out showing the same amount.
        amount = budgetItemModel.Amount;

        CellViewModel.PropertyChanged += OnBudgetItemViewModelPropertyChanged;
    }

    public bool IsFavorite => true;
    public string Id => CellViewModel.Id;
    /// <summary>
    /// Prefixing keeps the favorite copy distinct from the original row of the same item: Id "42"
    /// gives "Favorite42".
    /// </summary>
    public string UniqueId => $"Favorite{CellViewModel.Id}";
    public string GroupName => "Favorites";
    public int SortOrder => CellViewModel.SortOrder;
    public int GroupOrder => 30;
    public string BudgetId => CellViewModel.BudgetId;
    public string Label => CellViewModel.Label;
    public int AllocationCount => CellViewModel.AllocationCount;

    public decimal Amount
    {
        get => amount;
        set => SetProperty(ref amount, value);
    }

    public RdsColors AmountLabelColor => CellViewModel.AmountLabelColor;
    public string AmountLabelAutomationId => CellViewModel.AmountLabelAutomationId;
    public double Progress => CellViewModel.Progress;
    public RdsColors ProgressColor => CellViewModel.ProgressColor;
    public DateTime? DueDate => CellViewModel.DueDate;
    public IDueDateBudgetItemCellViewModel CellViewModel { get; }
    public IRelayCommand EditCommand { get; }
    public IAsyncRelayCommand EditingCompleteCommand { get; }

    public bool IsEditing
    {
        get => isEditing;
        set => SetProperty(ref isEditing, value);
    }

    public bool CanEdit => CellViewModel.CanEdit;
    public bool CanDelete => true;

    public RdsColors BackgroundColor
    {
        get => backgroundColor;
        set => SetProperty(ref backgroundColor, value);
    }

    /// <summary>
    /// Without unsubscribing, the wrapped cell's event keeps a delegate to this object and keeps
    /// calling the handler.
    /// </summary>
    public void Dispose()
    {
        CellViewModel.PropertyChanged -= OnBudgetItemViewModelPropertyChanged;
        GC.SuppressFinalize(this);
    }

    private void OnEdit()
    {
        IsEditing = true;
    }

    private Task OnEditCompleteAsync()
    {
        IsEditing = false;
        // The amount is pushed into the wrapped cell before its completion command runs, so that
        // command sees the value edited here.
        CellViewModel.Amount = Amount;

        return CellViewModel.EditingCompleteCommand.ExecuteAsync(null);
    }

    private void OnBudgetItemViewModelPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // The wrapped cell's amount is copied only while it is not editing, so its unfinished
        // edits don't show up in this copy.
        if (e.PropertyName == nameof(Amount) && !CellViewModel.IsEditing)
        {
            Amount = CellViewModel.Amount;
        }

        // When entering edit mode, set the amount to the original amount
        if (e.PropertyName == nameof(IsEditing))
        {
            // The check matches on any change of IsEditing, so the copy resyncs both when the
            // wrapped cell starts editing and when it stops.
            Amount = CellViewModel.Amount;
        }

        // Re-raised under the wrapped cell's property name, so bindings to the forwarded
        // properties here refresh too.
        OnPropertyChanged(e);
    }

    public string GetBudgetItemId()
    {
        return CellViewModel.GetBudgetItemId();
    }
}
