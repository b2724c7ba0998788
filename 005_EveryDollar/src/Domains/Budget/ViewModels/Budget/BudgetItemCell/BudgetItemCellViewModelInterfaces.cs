/*
 * Defines the cell view-model contracts for budget item rows, and every contract extends
 * IBudgetItemCellViewModel. The editable contract adds identity, amount, progress, colours, edit
 * commands and permission flags. The due-date contract builds on it with a due date and a
 * favourite flag, and the snowball-debt contract adds payoff and on-track or off-track display
 * state on top of that. The footer contract stands apart, with its own begin and end editing pair.
 */
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Domains.Budget.ViewModels.BudgetItem;
using Lorrivik.DesignSystem.Mobile.Symbols;

namespace EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell;

public interface IBudgetItemFooterViewModel : IBudgetItemCellViewModel
{
    string AddLabel { get; }
    string Label { get; }
    decimal? Amount { get; }
    bool IsEditing { get; }
    bool IsEntryEnabled { get; }
    void BeginEditing();
    /// <summary>
    /// BeginEditing is synchronous but ending is awaited, so finishing an edit may do async work
    /// and can be cancelled.
    /// </summary>
    Task EndEditingAsync(CancellationToken cancellationToken);
}

public interface IDueDateBudgetItemCellViewModel : IEditableBudgetItemViewModel
{
    DateTime? DueDate { get; }
    bool IsFavorite { get; }
}

public interface IEditableBudgetItemViewModel : IBudgetItemCellViewModel
{
    string BudgetId { get; }
    string Label { get; }
    int AllocationCount { get; }
    /// <summary>
    /// The only settable value member apart from BackgroundColor.
    /// </summary>
    decimal Amount { get; set; }
    RdsColors AmountLabelColor { get; }
    double Progress { get; }
    RdsColors ProgressColor { get; }
    IRelayCommand EditCommand { get; }
    IAsyncRelayCommand EditingCompleteCommand { get; }
    bool IsEditing { get; }
    bool CanEdit { get; }
    bool CanDelete { get; }
    RdsColors BackgroundColor { get; set; }
    string AmountLabelAutomationId { get; }

    /// <summary>
    /// Exposes the item id through a method, next to the BudgetId property.
    /// </summary>
    string GetBudgetItemId();
}

public interface ISnowballDebtBudgetItemCellViewModel : IDueDateBudgetItemCellViewModel
{
    bool IsSmallestDebtIndicatorVisible { get; }
    bool IsOnTrackLabelVisible { get; }
    bool IsOffTrackLabelVisible { get; }
    bool IsPaidOff { get; }
    bool IsActive { get; }
    decimal? RecommendedPayment { get; }
    string OffTrackLabel { get; }
    RdsColors LabelTextColor { get; }
}
