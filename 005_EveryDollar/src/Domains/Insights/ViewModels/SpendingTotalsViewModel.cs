/*
 * Drives the spending-by-group pie chart from an insights model by listening to its property
 * changes. When budgets change, it rebuilds the group list, resets the filter and recomputes the
 * slices, and it re-raises other changes under its own names. The group filter picks either every
 * expense group, giving one slice per group label, or one group, giving one slice per item label
 * in it. Amounts are sign-flipped because expenses are summed as negatives. Dispose unsubscribes
 * from the model.
 */
using System.ComponentModel;
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Domains.Insights.Models;

namespace EveryDollar.Domains.Insights.ViewModels;

public sealed class SpendingTotalsViewModel : ObservableObject,
    ISpendingTotalsViewModel
{
    private const string AllGroups = "All Groups";

    private readonly IInsightsModel insightsModel;

    private bool showNoDataMessage;

    private List<string> groupOptions = new() { AllGroups };

    private string groupFilter = AllGroups;

    private List<PieChartDataModel> chartData = new();

    public SpendingTotalsViewModel(IInsightsModel insightsModel)
    {
        this.insightsModel = insightsModel;
        this.insightsModel.PropertyChanged += this.OnInsightsPropertyChanged;
    }

    public Task SetTimeframeAsync(Timeframe timeframe, CancellationToken cancellationToken = default)
    {
        return insightsModel.SetTimeframeAsync(timeframe, false, cancellationToken);
    }

    public bool IsVisible => insightsModel.SelectedReport == SelectedBudgetReport.SpendingByGroup;

    public Timeframe? Timeframe => insightsModel.Timeframe;

    public bool ShowNoDataMessage
    {
        get => showNoDataMessage;
        private set => SetProperty(ref showNoDataMessage, value);
    }

    public List<PieChartDataModel> ChartData
    {
        get => chartData;
        private set => SetProperty(ref chartData, value);
    }

    public decimal TotalExpense
    {
        get
        {
            if (GroupFilter == AllGroups)
            {
                // Flips the sign, so a model total of -250 shows as 250.
                return insightsModel.TotalExpense * -1;
            }

            // Sums every group whose label matches, across all budgets; "Food" groups of -100 and
            // -50 in two budgets give 150.
            return insightsModel.InsightsBudgets.SelectMany(b => b.ExpenseGroups
                .Where(g => g.Label == GroupFilter))
                .Select(g => g.Total).Sum() * -1;
        }
    }

    public List<string> GroupOptions
    {
        get => groupOptions;
        private set => SetProperty(ref groupOptions, value);
    }

    public string GroupFilter
    {
        get => groupFilter;
        set
        {
            // SetProperty returns true only when the value actually changes, so the chart rebuild
            // and the TotalExpense notification fire only then.
            if (SetProperty(ref groupFilter, value))
            {
                UpdateChartData();
                OnPropertyChanged(nameof(TotalExpense));
            }
        }
    }

    public void Dispose()
    {
        insightsModel.PropertyChanged -= this.OnInsightsPropertyChanged;
    }

    private void OnInsightsPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(IInsightsModel.InsightsBudgets))
        {
            // Options go first because UpdateGroupOptions resets the filter, which rebuilds the
            // chart if the filter changed. The explicit rebuild covers the case where the filter
            // was already All Groups.
            this.UpdateGroupOptions();
            this.UpdateChartData();
        }
        else if (e.PropertyName == nameof(IInsightsModel.SelectedReport))
        {
            this.OnPropertyChanged(nameof(this.IsVisible));
        }
        else
        {
            // Other names pass through unchanged, so a change such as Timeframe on the model
            // reaches bindings on the same-named property here.
            this.OnPropertyChanged(e.PropertyName);
        }
    }

    private void UpdateGroupOptions()
    {
        // Labels are de-duplicated across budgets in first-seen order, and the All Groups entry is
        // put at the front.
        var groupNames = insightsModel.InsightsBudgets.SelectMany(b => b.ExpenseGroups).Select(g => g.Label).Distinct().ToList();
        groupNames.Insert(0, AllGroups);
        this.GroupOptions = groupNames;
        this.GroupFilter = AllGroups;
    }

    private void UpdateChartData()
    {
        // With no budgets or a zero total, only the flag is set and the previous ChartData stays
        // as it was.
        if (!insightsModel.InsightsBudgets.Any() || insightsModel.TotalExpense == 0)
        {
            ShowNoDataMessage = true;
            return;
        }

        ShowNoDataMessage = false;

        Dictionary<string, IEnumerable<IInsightsItem>> categories;
        if (groupFilter == AllGroups)
        {
            // Groups sharing a label across budgets merge into one slice holding all their items.
            categories = insightsModel.InsightsBudgets.SelectMany(b => b.ExpenseGroups).GroupBy(g => g.Label)
                .ToDictionary(g => g.Key, g => g.SelectMany(x => x.Items));
        }
        else
        {
            // Each budget contributes its first group with the chosen label, or nothing if it has
            // none. Items are then grouped by item label, so the same item in several budgets
            // becomes one slice.
            categories = insightsModel.InsightsBudgets
                .SelectMany(b => b.ExpenseGroups.FirstOrDefault(g => g.Label == groupFilter)?.Items ?? new List<IInsightsItem>())
                .GroupBy(g => g.Label)
                .ToDictionary(g => g.Key, g => g.Select(x => x));
        }

        ChartData = categories.Keys.Select(label =>
        {
            // Items summing to -80 give a slice of 80, while a net positive such as 20 from a
            // refund is clamped to 0.
            var amount = categories[label].Sum(i => i.Total);
            return new PieChartDataModel
            {
                Category = label,
                Amount = Math.Max(amount * -1, 0)
            };
        }).ToList();
    }
}
