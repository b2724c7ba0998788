using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using EveryDollar.Common;
using EveryDollar.Shared.Allocations.Models;

namespace EveryDollar.Domains.Budget.Models.BudgetItems;

/// <summary>
/// Represents a category in the budget with positive monetary values. Such as Income, Expenses, or sub categories of Expenses.
/// </summary>
public interface IBudgetItemModel : IBudgetGroupItemModel, INotifyPropertyChanged, IDisposable
{
    string BudgetId { get; }

    string GroupId { get; }

    /// <summary>
    /// Each item is bound to a single budget month.
    /// </summary>
    DateTime BudgetMonth { get; }

    /// <summary>
    /// Read-only; change it through SaveFavoriteAsync.
    /// </summary>
    bool IsFavorite { get; }

    /// <summary>
    /// The current name of the budget item
    /// </summary>
    string Label { get; }

    /// <summary>
    /// The amount of money in the category.
    /// </summary>
    decimal PlannedAmount { get; }

    /// <summary>
    /// Amounts are decimal but the progress values below are double; convert before comparing them.
    /// </summary>
    decimal RemainingAmount { get; }

    decimal TrackedAmount { get; }

    double PlannedAmountProgress { get; }

    double SpentAmountProgress { get; }

    double RemainingAmountProgress { get; }

    /// <summary>
    /// Note is settable directly, while Label changes only through SaveLabelAsync.
    /// </summary>
    string Note { get; set; }

    /// <summary>
    /// Four states, from nothing tracked to over-tracked.
    /// </summary>
    BudgetItemStatus Status { get; }

    decimal AllocationAmountSummed { get; }

    /// <summary>
    /// Read-only collection; allocations cannot be added through this interface.
    /// </summary>
    IReadOnlyObservableCollection<AllocationModel> Allocations { get; }

    FillSchedule FillSchedule { get; }

    /// <summary>
    /// Determines whether the user can delete the budget item.
    /// </summary>
    /// <remarks>
    /// NOTE: <see cref="CanDelete"/> and <see cref="IsDeleteVisible"/> are not the same. The IsDeleteVisible property is used to show the
    /// icon for deleting a budget category, whereas the CanDelete property is used to determine if the user is allowed to perform the
    /// delete operation. Both properties will be true when the user is allowed to delete, and the delete icon is showing. They are opposite
    /// when you can't delete (CanDelete = false), but you can show the disabled delete icon (IsDeleteVisible = true) which happens when the
    /// user is trying to delete an unpaid debt or a single budget category on Small Plan.
    /// </remarks>
    bool CanDelete { get; }

    /// <summary>
    /// Determines whether to show the Delete.
    /// </summary>
    /// <remarks>
    /// NOTE: <see cref="CanDelete"/> and <see cref="IsDeleteVisible"/> are not the same. The IsDeleteVisible property is used to show the
    /// icon for deleting a budget category, whereas the CanDelete property is used to determine if the user is allowed to perform the
    /// delete operation. Both properties will be true when the user is allowed to delete, and the delete icon is showing. They are opposite
    /// when you can't delete (CanDelete = false), but you can show the disabled delete icon (IsDeleteVisible = true) which happens when the
    /// user is trying to delete an unpaid debt or a single budget category on Small Plan.
    /// </remarks>
    bool IsDeleteVisible { get; }

    bool IsBudgetMigrated { get; }

    /// <summary>
    /// Every save takes a cancellation token; PropertyChanged lets bindings follow the saved
    /// values.
    /// </summary>
    Task SavePlannedAmountAsync(decimal plannedAmount, CancellationToken cancellationToken);

    Task SaveFavoriteAsync(bool isFavorite, CancellationToken cancellationToken);

    /// <param name="fillScheduleDates">The next two months of schedule dates</param>
    Task SaveFillScheduleAsync(IList<DateTime> fillScheduleDates, CancellationToken cancellationToken);

    /// <summary>
    /// Takes the same date list as SaveFillScheduleAsync: the next two months of dates.
    /// </summary>
    Task CreateFillScheduleAsync(IList<DateTime> fillScheduleDates, CancellationToken cancellationToken);

    Task SaveLabelAsync(string newLabel, CancellationToken cancellationToken);

    /// <summary>
    /// Synchronous, unlike every other mutator here, so there is no task to await.
    /// </summary>
    void ResetFillSchedule();
}
