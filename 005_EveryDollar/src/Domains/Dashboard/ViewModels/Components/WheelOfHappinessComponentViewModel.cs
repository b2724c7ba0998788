/*
 * Backs a dashboard component that charts how planned spending splits across budget groups. Event
 * handlers on the budget adapter, its item collection and each item only set ShouldDataBeUpdated.
 * The recalculation happens when UpdateAsync or LoadDataAsync runs UpdateProperties. That pass
 * formats income, totals planned amounts per non-income group into sorted summaries with
 * percentages and text colors, then rebuilds matching pie and stacked-bar series. Cleanup detaches
 * every handler the constructor and collection handler attached, then disposes.
 */
using System.ComponentModel;
using System.Globalization;
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Common;
using EveryDollar.Shared.Budget;
using LiveChartsCore;
using LiveChartsCore.Drawing;
using LiveChartsCore.SkiaSharpView;
using LiveChartsCore.SkiaSharpView.Drawing;
using LiveChartsCore.SkiaSharpView.Painting;
using Microsoft.Maui.Graphics;
using Lorrivik.DesignSystem.Mobile.Extensions;
using Lorrivik.DesignSystem.Mobile.Symbols;
using SkiaSharp;

namespace EveryDollar.Domains.Dashboard.ViewModels.Components;

public partial class WheelOfHappinessComponentViewModel : BaseLoadingViewModel, IWheelOfHappinessComponentViewModel
{
    /// <summary>
    /// Slice colors picked by a group's position in the sorted chart list; positions past the end
    /// wrap around through GetChartColor's modulo.
    /// </summary>
    private readonly List<RdsColors> chartColors = new()
    {
        RdsColors.Purple60Primary, RdsColors.Blue60Primary, RdsColors.Teal60Primary,
        RdsColors.Green60Primary, RdsColors.Lime60Primary, RdsColors.Yellow60Primary,
        RdsColors.Orange60Primary, RdsColors.Blue60Primary, RdsColors.Sky60Primary,
        RdsColors.Gray60Primary,
    };

    /// <summary>
    /// Text colors paired by position with chartColors, read through GetTextColor for the group
    /// summaries.
    /// </summary>
    private readonly List<RdsColors> textColors = new()
    {
        RdsColors.Purple60Primary, RdsColors.Blue70Primary, RdsColors.Teal70Primary,
        RdsColors.Green60Primary, RdsColors.Lime70Primary, RdsColors.Yellow70Primary,
        RdsColors.Orange70Primary, RdsColors.Blue60Primary, RdsColors.Sky70Primary,
        RdsColors.Gray60Primary,
    };

    private readonly IWheelOfHappinessDashboardBudgetDomainAdapter dashboardBudgetDomainAdapter;

    private IWheelOfHappinessDashboardBudgetDomainAdapter.ICurrentBudgetDataDomainAdapter CurrentBudget =>
        dashboardBudgetDomainAdapter.WheelOfHappinessCurrentBudget;

    /// <summary>
    /// Re-entrancy guard: setting observable properties inside UpdateProperties raises
    /// notifications that could lead back into it, and this flag makes such nested calls return at
    /// once.
    /// </summary>
    private bool isUpdatingProperties;

    [ObservableProperty]
    private bool isCurrentBudgetLoaded;

    [ObservableProperty]
    private string formattedIncome;

    [ObservableProperty]
    private string formattedIncomeWithoutCents;

    [ObservableProperty]
    private List<BudgetGroupSummary> budgetGroups;

    [ObservableProperty]
    private List<BudgetGroupSummary> topThreeBudgetGroups;

    [ObservableProperty]
    private ObservableCollection<ISeries> currentMonthBarSeries;

    [ObservableProperty]
    private ObservableCollection<ISeries> currentMonthPieSeries;

    [ObservableProperty]
    private IEnumerable<Axis> xAxis;

    [ObservableProperty]
    private IEnumerable<Axis> yAxis;

    public string FormattedBeginningOfMonth =>
        CurrentBudget.BeginningOfMonth.ToString("MMMM yyyy", CultureInfo.InvariantCulture);
    /// <summary>
    /// Set by the change handlers and cleared at the end of every UpdateProperties pass, so it
    /// tells whether a refresh is pending.
    /// </summary>
    public bool ShouldDataBeUpdated { get; private set; } = false;

    public Task UpdateAsync()
    {
        return LoadDataAsync();
    }

    public WheelOfHappinessComponentViewModel(IWheelOfHappinessDashboardBudgetDomainAdapter dashboardBudgetDomainAdapter)
    {
        formattedIncome = string.Empty;
        formattedIncomeWithoutCents = string.Empty;

        budgetGroups = new List<BudgetGroupSummary>();

        topThreeBudgetGroups = new List<BudgetGroupSummary>();

        currentMonthBarSeries = new ObservableCollection<ISeries>();

        currentMonthPieSeries = new ObservableCollection<ISeries>();

        xAxis = [new Axis { Labels = new List<string>(), ShowSeparatorLines = false }];

        yAxis = [new Axis { ShowSeparatorLines = false }];

        this.dashboardBudgetDomainAdapter = dashboardBudgetDomainAdapter;

        // Assigning the backing field raises no change notification while the object is still
        // being built.
        isCurrentBudgetLoaded = CurrentBudget.IsLoaded;

        this.dashboardBudgetDomainAdapter.WheelOfHappinessCurrentBudget.BudgetItems.CollectionChanged += OnBudgetItemsChanged;
        CurrentBudget.PropertyChanged += OnCurrentBudgetPropertyChanged;

        // Items already in the collection raise no CollectionChanged event, so they are subscribed
        // here, and later arrivals are subscribed in OnBudgetItemsChanged.
        foreach (var budgetItemViewModel in this.dashboardBudgetDomainAdapter.WheelOfHappinessCurrentBudget.BudgetItems)
        {
            budgetItemViewModel.PropertyChanged += OnBudgetItemChanged;
        }

        InitializeAsync();
    }

    public async Task SetSelectedBudgetMonthToCurrentBudgetMonthAsync()
    {
        await dashboardBudgetDomainAdapter.WheelOfHappinessCurrentBudget.ChangeSelectedBudgetMonthToCurrentBudgetMonthAsync();
    }

    #region Events

    /// <summary>
    /// Keeps per-item subscriptions in step with the collection: added items are hooked and removed
    /// items unhooked so they stop flagging updates.
    /// </summary>
    private void OnBudgetItemsChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
        if (e.NewItems is not null)
        {
            foreach (var getBudgetItemPlanned in e.NewItems.OfType<IWheelOfHappinessDashboardBudgetDomainAdapter.ICurrentBudgetItemDataDomainAdapter>())
            {
                getBudgetItemPlanned.PropertyChanged += OnBudgetItemChanged;
            }
        }

        if (e.OldItems is not null)
        {
            foreach (var getBudgetItemPlanned in e.OldItems.OfType<IWheelOfHappinessDashboardBudgetDomainAdapter.ICurrentBudgetItemDataDomainAdapter>())
            {
                getBudgetItemPlanned.PropertyChanged -= OnBudgetItemChanged;
            }
        }

        ShouldDataBeUpdated = true;
    }

    private void OnCurrentBudgetPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Only the loaded state matters here; any other property change on the budget is ignored.
        if (e.PropertyName == nameof(IWheelOfHappinessDashboardBudgetDomainAdapter.ICurrentBudgetDataDomainAdapter.IsLoaded))
        {
            IsCurrentBudgetLoaded = CurrentBudget.IsLoaded;
            ShouldDataBeUpdated = true;
        }
    }

    private void OnBudgetItemChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Only a change to the planned amount affects totals and charts, so other item changes do
        // not mark the data stale.
        if (e.PropertyName == nameof(IWheelOfHappinessDashboardBudgetDomainAdapter.ICurrentBudgetItemDataDomainAdapter.PlannedAmount))
        {
            ShouldDataBeUpdated = true;
        }
    }
    #endregion

    public override Task LoadDataAsync()
    {
        UpdateProperties();

        return Task.CompletedTask;
    }

    protected override void UpdateProperties()
    {
        if (isUpdatingProperties)
        {
            return;
        }

        isUpdatingProperties = true;

        try
        {
            // Receives a lambda rather than the value, and runs before the finally block clears
            // the flag.
            TriggerShimmerIfChanged(() => ShouldDataBeUpdated);

            FormattedIncome = CurrentBudget.TotalPlannedIncome.ToCurrencyString();
            FormattedIncomeWithoutCents = CurrentBudget.TotalPlannedIncome.ToWholeDollarCurrencyString();

            SyncBudgetGroups();
            UpdateCurrentMonthChart();
        }
        finally
        {
            // Both flags are reset in finally so an exception during the rebuild cannot leave the
            // guard stuck and block every later update.
            isUpdatingProperties = false;
            ShouldDataBeUpdated = false;
        }
    }

    private void SyncBudgetGroups()
    {
        // Uses a case-insensitive income check, so "Income" and "income" groups are both left out
        // of the summaries.
        var groupTotals = new Dictionary<string, decimal>();

        foreach (var item in CurrentBudget.BudgetItems)
        {
            if (!string.Equals(item.GroupName, "income", StringComparison.OrdinalIgnoreCase))
            {
                // TryAdd seeds a zero total the first time a group name is seen, so the following
                // += never misses a key; repeated names accumulate.
                groupTotals.TryAdd(item.GroupName, decimal.Zero);
                groupTotals[item.GroupName] += item.PlannedAmount;
            }
        }

        CreateGroups(groupTotals);
    }

    private void CreateGroups(Dictionary<string, decimal> groupTotals)
    {
        var currentBudgetTotalPlannedIncome = CurrentBudget.TotalPlannedIncome;

        var sortedGroups = groupTotals.OrderByDescending(g => g.Value).ToList();

        var budgetGroupSummaries = new List<BudgetGroupSummary>();
        foreach (var (group, plannedAmount) in sortedGroups)
        {
            // Share of planned income, e.g. 500 planned against 2000 income gives 25; it falls
            // back to 0 when income or the group amount is zero or negative.
            var percentage = currentBudgetTotalPlannedIncome > 0 && plannedAmount > 0
                ? (plannedAmount / currentBudgetTotalPlannedIncome) * 100
                : 0;

            var textColor = GetTextColor(budgetGroupSummaries.Count);
            var budgetGroupSummary = new BudgetGroupSummary(group, plannedAmount, percentage, textColor, false);

            budgetGroupSummaries.Add(budgetGroupSummary);
        }

        if (budgetGroupSummaries.Count > 0)
        {
            // Only the final summary in sorted order is flagged as last.
            budgetGroupSummaries[^1].IsLastItem = true;
        }

        BudgetGroups = budgetGroupSummaries;

        TopThreeBudgetGroups = budgetGroupSummaries.Take(3).ToList();
    }

    public LiveChartsCore.Painting.Paint GetChartColor(int index)
    {
        if (chartColors.Count == 0)
        {
            return new SolidColorPaint { Color = SKColors.Gray, IsStroke = false, StrokeThickness = 0f, IsAntialias = true };
        }

        // Modulo wraps the index, so with ten colors index 10 reuses the first one.
        var chartColor = chartColors[index % chartColors.Count].ToColor();

        // The color's channels are fractions from 0 to 1, scaled by 255 and truncated to bytes for
        // SkiaSharp.
        var color = new SKColor((byte)(chartColor.Red * 255), (byte)(chartColor.Green * 255), (byte)(chartColor.Blue * 255), (byte)(chartColor.Alpha * 255));

        return new SolidColorPaint
        {
            Color = color,
            IsStroke = false,
            StrokeThickness = 0f,
            IsAntialias = true,
        };
    }

    public Color GetTextColor(int index)
    {
        // C# modulo keeps the sign of a negative index, which would index out of range, so
        // negative indexes take the first color instead.
        var textColorInt = index < 0 ? textColors[0] : textColors[index % textColors.Count];
        return textColorInt.ToColor();
    }

    private void UpdateCurrentMonthChart()
    {
        var groups = ProcessBudgetGroups();

        if (groups.Count == 0)
        {
            // With nothing to draw, both series collections are emptied and the axes are left as
            // they were.
            CurrentMonthBarSeries.Clear();
            CurrentMonthPieSeries.Clear();

            return;
        }

        var normalizedGroups = CalculateNormalizedGroups(groups);

        DefineChartAxes();

        var pieSeriesList = BuildPieChartSeries(normalizedGroups);
        var barSeriesList = BuildBarChartSeries(normalizedGroups);

        ApplyChartSeries(pieSeriesList, barSeriesList);
    }

    internal List<(string GroupName, decimal Percentage)> ProcessBudgetGroups()
    {
        // At this stage the Percentage field holds the group's summed planned amount; groups
        // totalling zero or less are dropped, and the result is largest first.
        return CurrentBudget.BudgetItems
            .Where(item => item.GroupName != "Income")
            .GroupBy(item => item.GroupName)
            .Select(group => (GroupName: group.Key, Percentage: group.Sum(item => item.PlannedAmount)))
            .Where(group => group.Percentage > decimal.Zero)
            .OrderByDescending(group => group.Percentage)
            .ToList();
    }

    /// <summary>
    /// Converts summed amounts into drawn sizes: a group's share of all listed spending, scaled to
    /// the percent of income spent (capped at 100), with a 0.85 floor per group. Example: income
    /// 2000, groups 1000, 500, 100 give a limit of 80 and sizes 50, 25, 5; the remaining room is 80
    /// - 2.55 = 77.45, the scale is 77.45 / 80 = 0.968125, and the results are about 49.26, 25.05
    /// and 5.69, which add back up to 80.
    /// </summary>
    internal List<(string GroupName, decimal Percentage)> CalculateNormalizedGroups(List<(string GroupName, decimal Percentage)> groups)
    {
        var totalIncome = CurrentBudget.TotalPlannedIncome;

        var totalGroupPlannedAmount = groups.Sum(g => g.Percentage);

        var chartFillLimit = totalIncome == decimal.Zero || totalGroupPlannedAmount == decimal.Zero
            ? decimal.Zero
            : Math.Min((totalGroupPlannedAmount / totalIncome) * 100, 100m);

        var normalizedGroups = groups
            .Select(group =>
            {
                // Tuples are value types, so this changes the lambda's copy and leaves the input
                // list untouched.
                group.Percentage = (group.Percentage / totalGroupPlannedAmount) * chartFillLimit;
                return group;
            })
            .ToList();

        var minimumTotalSize = normalizedGroups.Count * 0.85m;
        var remainingSize = chartFillLimit - minimumTotalSize;

        // When the limit cannot fit 0.85 for every group, such as zero income, every group is
        // drawn at exactly 0.85.
        if (remainingSize < decimal.Zero)
        {
            return normalizedGroups
                .Select(group =>
                {
                    group.Percentage = 0.85m;
                    return group;
                })
                .ToList();
        }

        var totalNormalizedGroupPlannedAmount = normalizedGroups.Sum(g => g.Percentage);
        // Scaling by the room left after the floors keeps the scaled sizes plus floors inside the
        // limit.
        var scaleFactor = Math.Min(1.5m, remainingSize / totalNormalizedGroupPlannedAmount);

        return normalizedGroups
            .Select(group =>
            {
                group.Percentage = (group.Percentage * scaleFactor) + 0.85m;
                return group;
            })
            .ToList();
    }

    private void DefineChartAxes()
    {
        // A hidden 0 to 100 axis makes the stacked bar read as percent of income, so spending
        // under income leaves part of the row empty.
        XAxis = [new Axis
        {
            MinLimit = 0,
            MaxLimit = 100,
            ShowSeparatorLines = false,
            IsVisible = false,
            Padding = new Padding(0),
        }];
    }

    internal List<ISeries> BuildPieChartSeries(List<(string GroupName, decimal Percentage)> normalizedGroups)
    {
        // One single-value series per group, colored by its position; the 20-unit radial width
        // draws the pie as a ring.
        return normalizedGroups.Select((g, i) => new PieSeries<decimal>
        {
            Fill = GetChartColor(i),
            Name = g.GroupName,
            Values = new[] { g.Percentage },
            HoverPushout = 0,
            IsHoverable = false,
            Pushout = 0,
            MaxRadialColumnWidth = 20,
            DataPadding = new LvcPoint(0, 0),
        }).Cast<ISeries>().ToList();
    }

    internal List<ISeries> BuildBarChartSeries(List<(string GroupName, decimal Percentage)> normalizedGroups)
    {
        // Stacked row series place each group's segment after the previous one on one horizontal
        // bar, and the white stroke separates the segments.
        return normalizedGroups.Select((g, i) => new StackedRowSeries<decimal>
        {
            Name = g.GroupName,
            Values = new[] { g.Percentage },
            Fill = GetChartColor(i),
            IsHoverable = false,
            DataPadding = new LvcPoint(0, 0),
            Stroke = new SolidColorPaint(SKColors.White) { StrokeThickness = 3 },
            MaxBarWidth = double.MaxValue,
            Padding = 0,
        }).Cast<ISeries>().ToList();
    }

    internal void ApplyChartSeries(List<ISeries> pieSeriesList, List<ISeries> barSeriesList)
    {
        // A series matches when its name and values equal the new one at the same position; values
        // are compared as boxed decimals, and missing values count as changed.
        var pieSeriesUnchanged = CurrentMonthPieSeries.Count == pieSeriesList.Count
            && !CurrentMonthPieSeries.Where((s, i) => s.Name != pieSeriesList[i].Name || s.Values is null || !s.Values.Cast<object>().SequenceEqual(pieSeriesList[i].Values?.Cast<object>() ?? new List<object>()))
               .Any();

        var barSeriesUnchanged = CurrentMonthBarSeries.Count == barSeriesList.Count
            && !CurrentMonthBarSeries.Where((s, i) => s.Name != barSeriesList[i].Name || s.Values is null || !s.Values.Cast<object>().SequenceEqual(barSeriesList[i].Values?.Cast<object>() ?? new List<object>()))
                .Any();

        // Both lists are built from the same normalized groups, so one matching set is taken to
        // mean no redraw is needed.
        if (pieSeriesUnchanged || barSeriesUnchanged)
        {
            return;
        }

        CurrentMonthPieSeries.Clear();
        foreach (var series in pieSeriesList)
        {
            CurrentMonthPieSeries.Add(series);
        }

        CurrentMonthBarSeries.Clear();
        foreach (var series in barSeriesList)
        {
            CurrentMonthBarSeries.Add(series);
        }

        // Raised explicitly after the collections are refilled in place.
        base.OnPropertyChanged(nameof(CurrentMonthPieSeries));
        base.OnPropertyChanged(nameof(CurrentMonthBarSeries));
    }

    /// <summary>
    /// Must be called before the instance is dropped, since the adapter holds references to these
    /// handlers until they are removed.
    /// </summary>
    public void Cleanup()
    {
        CurrentBudget.BudgetItems.CollectionChanged -= OnBudgetItemsChanged;
        CurrentBudget.PropertyChanged -= OnCurrentBudgetPropertyChanged;

        foreach (var budgetItemViewModel in CurrentBudget.BudgetItems)
        {
            budgetItemViewModel.PropertyChanged -= OnBudgetItemChanged;
        }

        Dispose();
    }
}
