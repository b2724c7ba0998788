/*
 * Turns the shared insights model into income and spending totals, averages and monthly line-chart
 * series for one report. A handler on the model's PropertyChanged event re-raises notifications
 * for each property here derived from the changed one. When the budget list changes, it also sets
 * the no-data flag and recomputes the axis bounds. Dispose must run to detach that handler from
 * the model.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Common;
using EveryDollar.Domains.Insights.Helpers;
using EveryDollar.Domains.Insights.Models;
using System.ComponentModel;

namespace EveryDollar.Domains.Insights.ViewModels;

public sealed class IncomeSpentViewModel : ObservableObject, IIncomeSpentViewModel
{
    private readonly IInsightsModel model;
    private decimal minimumNumericAxisValue;
    private decimal maxNumericAxisValue;
    private decimal minimumNumericAxisStepValue;
    private bool showNoDataMessage;

    public IncomeSpentViewModel(IInsightsModel model)
    {
        this.model = model;
        this.model.PropertyChanged += this.OnModelPropertyChanged;
    }

    /// <summary>
    /// Forwards to the model with its flag set to false; InsightsViewModel's refresh passes true.
    /// </summary>
    public Task SetTimeFrameAsync(Timeframe? requestedTimeframe, CancellationToken cancellationToken = default)
        => this.model.SetTimeframeAsync(requestedTimeframe, false, cancellationToken);

    public bool ShowNoDataMessage
    {
        get => this.showNoDataMessage;
        private set => base.SetProperty(ref this.showNoDataMessage, value);
    }

    /// <summary>
    /// True only while the model's SelectedReport equals 3.
    /// </summary>
    public bool IsVisible { get => this.model.SelectedReport == 3; }

    public decimal TotalIncome { get => this.model.TotalIncome; }

    /// <summary>
    /// Negates the model's expense total, so -1200 becomes 1200.
    /// </summary>
    public decimal TotalSpent { get => this.model.TotalExpense * -1; }

    public decimal AverageIncome
    {
        // Divides by the budget count, e.g. 6000 over 3 budgets gives 2000; with zero budgets it
        // returns 0 instead of dividing by zero.
        get => this.model.NumberOfBudgets != 0 ? this.TotalIncome / this.model.NumberOfBudgets : 0;
    }

    public decimal AverageSpent
    {
        get => this.model.NumberOfBudgets != 0 ? this.TotalSpent / this.model.NumberOfBudgets : 0;
    }

    public string AverageIncomeLineText
    {
        get => $"{this.AverageIncome.ToWholeDollarCurrencyString()} (avg Income)";
    }

    public string AverageSpentLineText
    {
        get => $"{this.AverageSpent.ToWholeDollarCurrencyString()} (avg Spent)";
    }

    public IEnumerable<LineChartData> IncomeChartData
    {
        // Lazily projects each budget to a point labeled with its abbreviated month name; the
        // query runs again on every read.
        get => this.model.InsightsBudgets.Select(i => new LineChartData
        {
            Amount = i.TotalIncome,
            Month = i.Date.ToString("MMM"),
            SeriesName = "Income",
        });
    }

    public IEnumerable<LineChartData> SpentChartData
    {
        // Same projection as the income series, with spending negated to a positive amount.
        get => this.model.InsightsBudgets.Select(i => new LineChartData
        {
            Amount = i.TotalSpent * -1,
            Month = i.Date.ToString("MMM"),
            SeriesName = "Spent",
        });
    }

    public decimal MinimumNumericAxisValue
    {
        get => this.minimumNumericAxisValue;
        private set => this.SetProperty(ref this.minimumNumericAxisValue, value);
    }

    public decimal MaximumNumericAxisValue
    {
        get => this.maxNumericAxisValue;
        private set => this.SetProperty(ref this.maxNumericAxisValue, value);
    }

    public Timeframe? Timeframe
        => this.model.Timeframe;

    public decimal MinimumNumericAxisStepValue
    {
        get => this.minimumNumericAxisStepValue;
        private set => this.SetProperty(ref this.minimumNumericAxisStepValue, value);
    }

    public void Dispose()
        => this.model.PropertyChanged -= this.OnModelPropertyChanged;

    private void OnModelPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(this.model.InsightsBudgets))
        {
            // No data means an empty budget list or both totals equal to zero.
            this.ShowNoDataMessage = !this.model.InsightsBudgets.Any() || (this.model?.TotalExpense == 0 && this.model?.TotalIncome == 0);
            if (this.ShowNoDataMessage)
            {
                // Returning here skips the chart notifications and the axis update, whose Max and
                // Min would throw on an empty budget list.
                return;
            }

            this.ShowNoDataMessage = false;
            base.OnPropertyChanged(nameof(this.IncomeChartData));
            base.OnPropertyChanged(nameof(this.SpentChartData));
            this.UpdateNumericAxisValues();
        }
        else if (e.PropertyName == nameof(this.model.TotalIncome))
        {
            base.OnPropertyChanged(nameof(this.TotalIncome));
            base.OnPropertyChanged(nameof(this.AverageIncome));
            base.OnPropertyChanged(nameof(this.AverageIncomeLineText));
        }
        else if (e.PropertyName == nameof(this.model.TotalExpense))
        {
            base.OnPropertyChanged(nameof(this.TotalSpent));
            base.OnPropertyChanged(nameof(this.AverageSpent));
            base.OnPropertyChanged(nameof(this.AverageSpentLineText));
        }
        else if (e.PropertyName == nameof(this.model.NumberOfBudgets))
        {
            base.OnPropertyChanged(nameof(this.AverageIncome));
            base.OnPropertyChanged(nameof(this.AverageIncomeLineText));
            base.OnPropertyChanged(nameof(this.AverageSpent));
            base.OnPropertyChanged(nameof(this.AverageSpentLineText));
        }
        else if (e.PropertyName == nameof(this.model.SelectedReport))
        {
            base.OnPropertyChanged(nameof(this.IsVisible));
        }
        else
        {
            // Any other model property name is re-raised as is; Timeframe depends on this, since
            // it reads straight from the model.
            base.OnPropertyChanged(e.PropertyName);
        }
    }

    private void UpdateNumericAxisValues()
    {
        // Takes the larger of income and positive spending for each budget, then the largest of
        // those; e.g. budgets (5000, -3000) and (4000, -4500) give 5000.
        var maximumNumericValue = this.model.InsightsBudgets.Max(b => b.TotalIncome > b.TotalSpent * -1 ? b.TotalIncome : b.TotalSpent * -1);
        // The same budgets give per-budget smaller values of 3000 and 4000, so the minimum is
        // 3000.
        var miniumumNumericValue = this.model.InsightsBudgets.Min(b => b.TotalIncome < b.TotalSpent * -1 ? b.TotalIncome : b.TotalSpent * -1);

        this.MinimumNumericAxisStepValue = ChartHelpers.CalculateChartAxisStepValue(maximumNumericValue, miniumumNumericValue);
        // Non-negative data anchors the axis at zero; a negative minimum gets one extra step of
        // room below it.
        this.MinimumNumericAxisValue = miniumumNumericValue >= 0
            ? 0
            : miniumumNumericValue - this.MinimumNumericAxisStepValue;
        // One step of headroom is added above the largest value, e.g. 5000 plus the step.
        this.MaximumNumericAxisValue = maximumNumericValue + this.MinimumNumericAxisStepValue;
    }
}
