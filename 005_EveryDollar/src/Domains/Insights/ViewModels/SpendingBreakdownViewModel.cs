/*
 * Turns the insights model's budgets into bar-chart data, axis bounds and an average for a
 * spending-breakdown report, with optional filtering to one expense group and then one item.
 * Budget changes from the model rebuild the group options and reset the filter. The filter setters
 * then recompute the figures and chart, and a group choice also rebuilds the item options. Each
 * figure follows one of three levels: all groups, every item of one group, or a single item.
 * Amounts are sign-flipped for display, and Dispose detaches from the model's change event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Common;
using EveryDollar.Domains.Insights.Helpers;
using EveryDollar.Domains.Insights.Models;

namespace EveryDollar.Domains.Insights.ViewModels;

public class SpendingBreakdownViewModel : ObservableObject, ISpendingBreakdownViewModel
{
    /// <summary>
    /// Sentinel labels placed first in the option lists; a filter equal to one of them selects the
    /// unfiltered branch in the calculations and the chart.
    /// </summary>
    private const string AllGroups = "All Groups";
    private const string AllItems = "All Items";

    public SpendingBreakdownViewModel(IInsightsModel model)
    {
        this.model = model;
        // The handler stays attached until Dispose removes it.
        this.model.PropertyChanged += OnModelPropertyChanged;
    }

    private void OnModelPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(IInsightsModel.InsightsBudgets))
        {
            var groupOptions = new List<string> { AllGroups };

            // Labels are merged across all budgets and de-duplicated, so a group present in only
            // some months still appears once.
            groupOptions.AddRange(model.InsightsBudgets.SelectMany(b => b.ExpenseGroups.Select(g => g.Label)).Distinct());

            GroupOptions.Reset(groupOptions);
            // Assigning through the property runs its setter, which also clears item selection and
            // recomputes the chart.
            GroupFilter = AllGroups;
            RecalculateAveragesAndExtrema();
            ResetChart();
        }
        else if (e.PropertyName == nameof(IInsightsModel.SelectedReport))
        {
            OnPropertyChanged(nameof(IsVisible));
        }
        else
        {
            // Forwards any other model property name unchanged, so bindings such as Timeframe,
            // which read straight from the model, get refreshed.
            OnPropertyChanged(e.PropertyName);
        }
    }
    
    public bool ShowNoDataMessage
    {
        get => showNoDataMessage;
        private set => SetProperty(ref showNoDataMessage, value);
    }

    public bool IsItemSelectionActive
    {
        // Item selection is reported inactive whenever the no-data message is showing, even if a
        // single group is chosen.
        get => isItemSelectionActive && !ShowNoDataMessage;
        private set => SetProperty(ref isItemSelectionActive, value);
    }
    
    public Task SetTimeframeAsync(Timeframe timeframe, CancellationToken cancellationToken = default)
    {
        return model.SetTimeframeAsync(timeframe, false, cancellationToken);
    }

    public bool IsVisible => model.SelectedReport == ReportType.SpendingBreakdown;

    public string GroupFilter
    {
        get => groupFilter;
        set
        {
            SetProperty(ref groupFilter, value);
            // Only a specific group enables item selection.
            IsItemSelectionActive = value != AllGroups;

            // These run before ResetAvailableItems, so they briefly use the previous item filter;
            // ResetAvailableItems then sets ItemFilter to All Items, which recomputes both again.
            RecalculateAveragesAndExtrema();
            ResetChart();
            ResetAvailableItems();
        }
    }

    public string ItemFilter
    {
        get => itemFilter;
        set
        {
            SetProperty(ref itemFilter, value);

            RecalculateAveragesAndExtrema();
            ResetChart();
        }
    }

    public BatchObservableCollection<string> GroupOptions { get; } = new();
    public BatchObservableCollection<string> ItemOptions { get; } = new();

    public decimal Average
    {
        get => average;
        private set => SetProperty(ref average, value);
    }

    public decimal MinimumAxisValue
    {
        get => minimumAxisValue;
        private set => SetProperty(ref minimumAxisValue, value);
    }

    public decimal MaximumAxisValue
    {
        get => maximumAxisValue;
        private set => SetProperty(ref maximumAxisValue, value);
    }

    public decimal MinimumNumericAxisStepValue
    {
        get => minimumNumericAxisStepValue;
        private set => SetProperty(ref minimumNumericAxisStepValue, value);
    }

    public IEnumerable<BarChartDataMonth> ChartData
    {
        get => chartData;
        private set => SetProperty(ref chartData, value);
    }
    
    public Timeframe? Timeframe => model.Timeframe;

    private void RecalculateAveragesAndExtrema()
    {
        // With no budgets or a zero total expense, only the message flag changes; average, axes
        // and chart keep their previous values.
        if (!model.InsightsBudgets.Any() || model.TotalExpense == 0)
        {
            ShowNoDataMessage = true;
            return;
        }

        ShowNoDataMessage = false;

        if (GroupFilter == AllGroups)
        {
            // Per budget, sums only positive item totals and negates them, giving a value of zero
            // or less for the axis floor. Example: items -50, -30 and +10 give -10.
            var minGroup =
                model.InsightsBudgets.Select(budget =>
                        budget.ExpenseGroups.Count == 0
                            ? 0
                            : budget.ExpenseGroups.Select(expenseGroup =>
                                    expenseGroup.Items.Where(item => item.Total > 0).Select(item => item.Total).Sum() * -1)
                                .Sum())
                    .Min();

            // Per budget, sums only negative item totals and negates them for the axis ceiling;
            // the same items -50, -30 and +10 give 80.
            var maxGroup =
                model.InsightsBudgets.Select(budget =>
                        budget.ExpenseGroups.Count == 0
                            ? 0
                            : budget.ExpenseGroups.Select(expenseGroup =>
                                    expenseGroup.Items.Where(item => item.Total < 0).Select(item => item.Total).Sum() * -1)
                                .Sum())
                    .Max();

            ResetChartAxisValues(minGroup, maxGroup);

            // TotalSpent is summed over budgets and divided by NumberOfBudgets, then rounded and
            // negated. Example: -300 and -500 over 2 budgets give -400, shown as 400.
            var averageGroup = model.InsightsBudgets.Sum(b => b.TotalSpent) / model.NumberOfBudgets;

            // Math.Round on a decimal rounds midpoints to the nearest even number.
            Average = Math.Round(averageGroup) * -1;
        }
        else if (ItemFilter == AllItems)
        {
            // One negated total of the selected group per budget; a budget without that group
            // contributes 0. The list is non-empty because the Any check above returned early
            // otherwise.
            var grouped = model.InsightsBudgets
                .Select(b => b.ExpenseGroups.Where(IsInGroupFilter)
                    .Select(e => e.Total).Sum() * -1).ToList();

            var minGroupTotal = grouped.Min();
            var maxGroupTotal = grouped.Max();

            ResetChartAxisValues(minGroupTotal, maxGroupTotal);

            var averageGroup = model.InsightsBudgets
                .Select(b => b.ExpenseGroups.Where(IsInGroupFilter)
                    .Select(e => e.Total).Sum()).Sum() / model.NumberOfBudgets;

            Average = Math.Round(averageGroup) * -1;
        }
        else
        {
            // Same as the group case, but each budget's value is only the selected item's totals
            // inside the selected group.
            var grouped = model.InsightsBudgets
                .Select(b => b.ExpenseGroups.Where(IsInGroupFilter)
                    .Select(e => e.Items.Where(IsInItemFilter)
                        .Select(i => i.Total).Sum()).Sum() * -1).ToList();

            var minItemTotal = grouped.Min();
            var maxItemTotal = grouped.Max();

            ResetChartAxisValues(minItemTotal, maxItemTotal);

            var average = model.InsightsBudgets
                .Select(b => b.ExpenseGroups.Where(IsInGroupFilter)
                    .Select(e => e.Items.Where(IsInItemFilter)
                        .Select(i => i.Total).Sum()).Sum()).Sum() / model.NumberOfBudgets;

            Average = Math.Round(average) * -1;
        }
    }

    private void ResetChart()
    {
        // Reads the backing fields, which already hold the new value when called from the setters.
        if (groupFilter == AllGroups)
        {
            // Select is deferred, so ChartData holds a query that builds new month objects from
            // the model's current budgets each time it is enumerated.
            var data = model.InsightsBudgets.Select(b =>
                new BarChartDataMonth
                {
                    Name = b.Date.ToString("MMM"),
                    Groups = b.ExpenseGroups.Select(g => new BarChartGroup
                    {
                        Name = g.Label,
                        Total = g.Total * -1,
                        Items = g.Items.Select(i => new BarChartGroupItem
                        {
                            Amount = i.Total * -1,
                            Name = i.Label
                        }).ToList()
                    }).ToList()
                });

            ChartData = data;
        }
        else if (itemFilter == AllItems)
        {
            var data = model.InsightsBudgets.Select(b =>
                new BarChartDataMonth
                {
                    Name = b.Date.ToString("MMM"),
                    Groups = b.ExpenseGroups.Where(IsInGroupFilter)
                        .Select(g => new BarChartGroup
                        {
                            Name = g.Label,
                            Total = g.Total * -1,
                            Items = g.Items.Select(i => new BarChartGroupItem
                            {
                                Amount = i.Total * -1,
                                Name = i.Label
                            }).ToList()
                        }).ToList()
                });

            ChartData = data;
        }
        else
        {
            var data = model.InsightsBudgets.Select(b =>
                new BarChartDataMonth
                {
                    Name = b.Date.ToString("MMM"),
                    Groups = b.ExpenseGroups.Where(IsInGroupFilter)
                        .Select(g => new BarChartGroup
                        {
                            Name = g.Label,
                            Total = g.Items.Where(IsInItemFilter)
                                .Select(i => i.Total).Sum() * -1,
                            Items = g.Items.Where(IsInItemFilter).Select(i => new BarChartGroupItem
                            {
                                Amount = i.Total * -1,
                                Name = i.Label
                            }).ToList()
                        }).ToList()
                });

            ChartData = data;
        }
    }

    private void ResetAvailableItems()
    {
        // With all groups selected, the item list is left as it was.
        if (GroupFilter == AllGroups)
            return;

        var itemOptions = new List<string> { AllItems };

        itemOptions.AddRange(
            model.InsightsBudgets.SelectMany(b =>
                    b.ExpenseGroups.Where(IsInGroupFilter)
                        .SelectMany(e => e.Items.Select(i => i.Label)))
                .Distinct());

        ItemOptions.Reset(itemOptions);
        // Setting through the property recalculates figures and the chart for the new group's full
        // item set.
        ItemFilter = AllItems;
    }

    /// <summary>
    /// Pads the axis one step beyond the data on each side, but never below 0 when no value is
    /// negative. Example: min -10, max 80, step 20 give an axis from -30 to 100.
    /// </summary>
    private void ResetChartAxisValues(decimal minValue, decimal maxValue)
    {
        MinimumNumericAxisStepValue = ChartHelpers.CalculateChartAxisStepValue(maxValue, minValue);
        MinimumAxisValue = minValue >= 0 ? 0 : minValue - MinimumNumericAxisStepValue;
        MaximumAxisValue = maxValue + MinimumNumericAxisStepValue;
    }
    
    private readonly IInsightsModel model;
    private decimal average;
    private decimal minimumAxisValue;
    private decimal maximumAxisValue;
    private decimal minimumNumericAxisStepValue;
    private bool isItemSelectionActive;
    private bool showNoDataMessage;
    private string groupFilter = AllGroups;
    private string itemFilter = AllItems;
    private IEnumerable<BarChartDataMonth> chartData = new List<BarChartDataMonth>();

    private bool IsInGroupFilter(IInsightsGroup insightsGroup)
    {
        // Plain string equality, so matching is ordinal and case-sensitive.
        return insightsGroup.Label == GroupFilter;
    }

    private bool IsInItemFilter(IInsightsItem insightsItem)
    {
        return insightsItem.Label == ItemFilter;
    }
    
    /// <inheritdoc />
    public void Dispose()
    {
        // Unsubscribing prevents the model's event from keeping this view model alive and calling
        // it after disposal.
        model.PropertyChanged -= OnModelPropertyChanged;
    }
}
