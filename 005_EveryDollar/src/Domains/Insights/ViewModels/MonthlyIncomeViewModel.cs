/*
 * Turns an insights model's monthly budgets into chart groups, an income average and numeric axis
 * bounds for a bindable view. The constructor subscribes to the model's PropertyChanged event and
 * relays each change as this object's own notifications. When the budget list changes, the axis
 * bounds are recomputed first. Dispose removes that subscription. Chart data and the average are
 * read from the model on every access, while the axis bounds and the no-data flag are cached
 * fields that only UpdateAxisValues sets.
 */
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Common;
using EveryDollar.Domains.Insights.Helpers;
using EveryDollar.Domains.Insights.Models;

namespace EveryDollar.Domains.Insights.ViewModels;

public sealed class MonthlyIncomeViewModel : ObservableObject, IMonthlyIncomeViewModel
{
  private readonly IInsightsModel model;
  private decimal maxNumericAxisValue;

  private decimal minNumericAxisValue;
  private decimal minimumNumericAxisStepValue;
  private bool showNoDataMessage;

  public MonthlyIncomeViewModel(IInsightsModel model)
  {
    this.model = model;
    this.model.PropertyChanged += OnModelPropertyChanged;
  }

  /// <summary>
  /// With zero budgets the average is 0, which avoids dividing by zero. For example, a total of
  /// 9000 over 3 budgets gives 3000.
  /// </summary>
  public decimal Average => model.NumberOfBudgets != 0
    ? IncomeTotal / model.NumberOfBudgets
    : 0;

  public string AverageText => $"{Average.ToWholeDollarCurrencyString()} (avg)";

  /// <summary>
  /// Rebuilt on every read. Each budget becomes one group, titled with its month abbreviation.
  /// </summary>
  public IEnumerable<MonthlyIncomeGroup> ChartData => model.InsightsBudgets.Select(budget => new MonthlyIncomeGroup
  {
    Amount = budget.TotalIncome.ToWholeDollarCurrencyString() ?? "",
    Title = budget.Date.ToString("MMM"),
    Items = budget.IncomeItems.Select(item => new MonthlyIncomeItem { Name = item.Label, Amount = item.Total }).ToList()
  });

  public decimal MaximumNumericAxisValue
  {
    get => maxNumericAxisValue;
    private set => SetProperty(ref maxNumericAxisValue, value);
  }

  public decimal MinimumNumericAxisStepValue
  {
    get => minimumNumericAxisStepValue;
    private set => SetProperty(ref minimumNumericAxisStepValue, value);
  }

  public bool ShowNoDataMessage
  {
    get => showNoDataMessage;
    private set => SetProperty(ref showNoDataMessage, value);
  }

  public Timeframe? Timeframe => model.Timeframe;

  public decimal MinimumNumericAxisValue
  {
    get => minNumericAxisValue;
    private set => SetProperty(ref minNumericAxisValue, value);
  }

  public void Dispose()
  {
    model.PropertyChanged -= OnModelPropertyChanged;
  }

  public async Task SetTimeFrameAsync(Timeframe timeframe, CancellationToken cancellationToken = default) => await model.SetTimeframeAsync(timeframe, false, cancellationToken);

  public bool IsVisible => model.SelectedReport == ReportType.MonthlyIncome;

  private decimal IncomeTotal => model.TotalIncome;

  private void OnModelPropertyChanged(object? sender, PropertyChangedEventArgs e)
  {
    if (e.PropertyName == nameof(IInsightsModel.InsightsBudgets))
    {
      // Runs before ChartData is announced, so the bounds are already current when a listener
      // redraws the chart.
      UpdateAxisValues();

      OnPropertyChanged(nameof(ChartData));
    }
    else if (e.PropertyName == nameof(IInsightsModel.SelectedReport))
    {
      OnPropertyChanged(nameof(IsVisible));
    }
    else
    {
      // TotalIncome and NumberOfBudgets are forwarded like any other change, but they also feed
      // the derived Average and AverageText.
      OnPropertyChanged(e.PropertyName);
      if (e.PropertyName is nameof(IInsightsModel.TotalIncome) or nameof(IInsightsModel.NumberOfBudgets))
      {
        OnPropertyChanged(nameof(Average));
        OnPropertyChanged(nameof(AverageText));
      }
    }
  }

  private void UpdateAxisValues()
  {
    // With no budgets or zero total income, only the flag changes and the previous axis bounds
    // stay as they were.
    if (!model.InsightsBudgets.Any() || model.TotalIncome == decimal.Zero)
    {
      ShowNoDataMessage = true;
      return;
    }

    ShowNoDataMessage = false;

    // Max takes the tallest positive stack over all budgets, and min the deepest negative stack.
    // For items 500, -100 and 300 in one budget, the positive stack is 800 and the negative stack
    // is -100.
    var maxValue = model.InsightsBudgets.Max(
      i => i.IncomeItems.Sum(item => item.Total > 0 ? item.Total : 0));

    var minValue = model.InsightsBudgets.Min(
      i => i.IncomeItems.Sum(item => item.Total < 0 ? item.Total : 0));

    MinimumNumericAxisStepValue = ChartHelpers.CalculateChartAxisStepValue(maxValue, minValue);
    // Each bound is padded by one step. If the step were 200, max 800 and min -100 would give axis
    // bounds of 1000 and -300. A non-negative minimum pins the axis at 0.
    MinimumNumericAxisValue = minValue >= 0 ? 0 : minValue - MinimumNumericAxisStepValue;
    MaximumNumericAxisValue = maxValue + MinimumNumericAxisStepValue;
  }
}

/// <summary>
/// Pairs a category label with an amount. Both are init-only properties.
/// </summary>
public record PieChartDataModel
{
  public string Category { get; init; }

  public decimal Amount { get; init; }
}
