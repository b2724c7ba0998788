/*
 * Keeps an observable list of activity rows for one budget item in step with its model: allocation
 * rows first, then fill-rate rows when the item is a sinking fund. The constructor builds the list
 * once and then subscribes to the model's property changes and to its allocations collection.
 * Property changes go through a name-to-action table, and allocation adds and removes create or
 * dispose matching rows. Footer text is computed from the model each time it is read. Dispose
 * detaches both handlers and disposes every row, so the model's events stop reaching this object.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using EveryDollar.Common;
using EveryDollar.Domains.Budget.Models.BudgetItems;
using EveryDollar.Shared.Allocations.Models;
using CommunityToolkit.Mvvm.ComponentModel;

namespace EveryDollar.Domains.Budget.ViewModels.BudgetItem;

public class BudgetItemActivityViewModel : ObservableObject, IDisposable
{
    private readonly Dictionary<string, Action> budgetItemPropertyChangeActions;
    private bool isDisposed;

    public ObservableCollection<ActivityViewModelBase> ActivityViewModels { get; } = new();

    public BudgetItemActivityViewModel(IBudgetItemModel budgetItem)
    {
        BudgetItem = budgetItem;
        // Rows are built before any subscription exists, so the initial load triggers none of this
        // class's handlers.
        AddActivityViewModels();

        // The table must exist before the PropertyChanged subscription below, because
        // OnBudgetItemPropertyChanged reads it on every event.
        budgetItemPropertyChangeActions = CreateBudgetItemPropertyActions();
        BudgetItem.PropertyChanged += OnBudgetItemPropertyChanged;
        BudgetItem.Allocations.CollectionChanged += OnAllocationsChanged;
    }

    public IBudgetItemModel BudgetItem { get; }

    public string Label => BudgetItem.Label;

    public decimal TrackedAmount => BudgetItem.TrackedAmount;

    /// <summary>
    /// Only sinking-fund items carry a starting balance; every other item kind reports 0.
    /// </summary>
    public decimal StartingBalance => (BudgetItem as ISinkingFundBudgetItemModel)?.StartingBalance ?? 0;

    public decimal RemainingAmount => BudgetItem.RemainingAmount;

    public DateTime BudgetMonth => BudgetItem.BudgetMonth;

    public bool ActivityViewModelsHasItems => ActivityViewModels.Any();

    public bool IsSinkingFundBudgetItem => BudgetItem is ISinkingFundBudgetItemModel;

    /// <summary>
    /// The first matching type wins, so an item implementing both the debt and goal interfaces gets
    /// the debt text. Expense and sinking-fund items show the live remaining amount followed by
    /// "Available", and item kinds not listed get null.
    /// </summary>
    public string? EmptyFooterText => BudgetItem switch
    {
        IDebtBudgetItemModel _ => "$0.00 paid this month",
        IGoalBudgetItemModel _ => "$0.00 Available",
        IExpenseBudgetItemModel _ or ISinkingFundBudgetItemModel =>
            $"{BudgetItem.RemainingAmount.ToCurrencyString()} Available",
        _ => null,
    };

    /// <summary>
    /// Names the previous month, e.g. a March budget month gives "February Balance"; AddMonths
    /// carries January back to December of the prior year.
    /// </summary>
    public string CarryoverFooterText => $"{BudgetMonth.AddMonths(-1):MMMM} Balance";

    public void Dispose()
    {
        // The guard makes repeated Dispose calls harmless, so handlers are not removed twice and
        // rows are not disposed twice.
        if (isDisposed)
        {
            return;
        }

        isDisposed = true;
        BudgetItem.PropertyChanged -= OnBudgetItemPropertyChanged;
        BudgetItem.Allocations.CollectionChanged -= OnAllocationsChanged;

        foreach (var activityViewModel in ActivityViewModels)
        {
            activityViewModel.Dispose();
        }

        GC.SuppressFinalize(this);
    }

    private void OnBudgetItemPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Null property names and names missing from the table are ignored.
        if (e.PropertyName is not null
            && budgetItemPropertyChangeActions.TryGetValue(e.PropertyName, out var action))
        {
            action.Invoke();
        }
    }

    /// <summary>
    /// Label, TrackedAmount and RemainingAmount only re-raise the wrapper property of the same
    /// name. FillSchedule and PlannedAmount rebuild the fill rows, because the planned amount
    /// decides the single planned row when there are no fill rates.
    /// </summary>
    private Dictionary<string, Action> CreateBudgetItemPropertyActions() => new()
    {
        { nameof(IBudgetItemModel.Label), () => OnPropertyChanged(nameof(Label)) },
        { nameof(IBudgetItemModel.TrackedAmount), () => OnPropertyChanged(nameof(TrackedAmount)) },
        { nameof(IBudgetItemModel.RemainingAmount), () => OnPropertyChanged(nameof(RemainingAmount)) },
        { nameof(ISinkingFundBudgetItemModel.FillSchedule), AddFillScheduleViewModels },
        {
            nameof(ISinkingFundBudgetItemModel.PlannedAmount), () =>
            {
                AddFillScheduleViewModels();
                // The planned row can appear or disappear when the amount crosses zero, so the
                // has-items flag is refreshed as well.
                OnPropertyChanged(nameof(ActivityViewModelsHasItems));
            }
        },
    };

    private void OnAllocationsChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        // One event can carry both new and old items, and both are handled here. New allocations
        // are appended at the end of the list, not at the index the event reports.
        if (e.NewItems is not null)
        {
            AddAllocationViewModels(e.NewItems.Cast<AllocationModel>());
        }

        if (e.OldItems is not null)
        {
            foreach (AllocationModel oldAllocation in e.OldItems)
            {
                // Rows are matched by transaction id, and the first row whose id equals the
                // removed allocation's id is taken.
                var activityModelViewModel = ActivityViewModels.OfType<BudgetItemActivityAllocationViewModel>()
                    .FirstOrDefault(activityViewModel => activityViewModel.TransactionId ==
                        oldAllocation.TransactionId);

                activityModelViewModel?.Dispose();
                ActivityViewModels.Remove(activityModelViewModel);
            }
        }

        // This is raised after every allocation change, so the empty-state flag follows the list.
        OnPropertyChanged(nameof(ActivityViewModelsHasItems));
    }

    private void AddActivityViewModels()
    {
        // Clearing first lets this method rebuild the list from scratch without duplicating rows.
        ActivityViewModels.Clear();

        // On first load, allocation rows come before fill rows.
        AddAllocationViewModels(BudgetItem.Allocations);
        AddFillScheduleViewModels();
    }

    private void AddAllocationViewModels(IEnumerable<AllocationModel> incomingAllocations)
    {
        foreach (var allocation in incomingAllocations)
        {
            var activityViewModel = new BudgetItemActivityAllocationViewModel(allocation);
            ActivityViewModels.Add(activityViewModel);
        }
    }

    private void AddFillScheduleViewModels()
    {
        if (BudgetItem is not ISinkingFundBudgetItemModel sinkingFundBudgetItem)
        {
            return;
        }

        // Existing fill rows are dropped first, so each rebuild replaces them instead of adding to
        // them. Allocation rows stay, and the rebuilt fill rows go after them.
        ActivityViewModels.RemoveAll(a => a is BudgetItemActivityFillRateViewModel);

        var fillRates = sinkingFundBudgetItem.FillSchedule?.FillRates;
        // Real fill rates take priority. The single planned row appears only when there are no
        // fill rates and the planned amount is positive, so a zero plan shows no fill row.
        if (fillRates is not null && fillRates.Count > 0)
        {
            AddOrderedFillRateViewModels(fillRates);
        }
        else if (sinkingFundBudgetItem.PlannedAmount > 0)
        {
            AddPlannedFillRateViewModel(sinkingFundBudgetItem);
        }
    }

    private void AddOrderedFillRateViewModels(
        IEnumerable<FillRate> fillRates)
    {
        // Rows are sorted by date and numbered from 1, e.g. three rates give "Fill 1 of 3" through
        // "Fill 3 of 3" in date order.
        var orderedFillRates = fillRates.OrderBy(r => r.Date).ToList();
        for (var i = 0; i < orderedFillRates.Count; i++)
        {
            var currentFillRate = orderedFillRates[i];
            var title = $"Fill {i + 1} of {orderedFillRates.Count}";

            var activityViewModel = new BudgetItemActivityFillRateViewModel(currentFillRate, title);
            ActivityViewModels.Add(activityViewModel);
        }
    }

    private void AddPlannedFillRateViewModel(ISinkingFundBudgetItemModel sinkingFundBudgetItem)
    {
        // Builds a fill rate dated to the budget month that holds the whole planned amount, shown
        // as one row.
        var plannedFill = new FillRate
        {
            Date = sinkingFundBudgetItem.BudgetMonth,
            Amount = sinkingFundBudgetItem.PlannedAmount,
        };

        var activityViewModel = new BudgetItemActivityFillRateViewModel(plannedFill, "Planned This Month");
        ActivityViewModels.Add(activityViewModel);
    }
}
