/*
 * Builds a stacked-column chart of income per period, with a dashed average line, from a view
 * model resolved from the service provider. The constructor subscribes to the view model's
 * PropertyChanged. The handler then re-raises notifications for the overridden chart properties,
 * and each getter rebuilds its part from the current ChartData. Picker selections go back to the
 * view model, which raises Timeframe and so starts the same refresh path. Series and legend pick
 * colors by position in the same distinct name list, so their colors match.
 */
using EveryDollar.Common;
using EveryDollar.Domains.Insights.ViewModels;
using EveryDollar.Shared.ErrorHandling;
using EveryDollar.Shared.Extensions;
using LiveChartsCore;
using LiveChartsCore.SkiaSharpView;
using LiveChartsCore.SkiaSharpView.Drawing;
using LiveChartsCore.SkiaSharpView.Drawing.Geometries;
using LiveChartsCore.SkiaSharpView.Painting;
using LiveChartsCore.SkiaSharpView.VisualElements;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Graphics.Skia;
using Lorrivik.DesignSystem.Mobile.Extensions;
using Lorrivik.DesignSystem.Mobile.Symbols;
using SkiaSharp;
using LiveChartsCore.Drawing;
using LiveChartsCore.Kernel;
using EveryDollar.Domains.Insights.Models;

namespace EveryDollar.Domains.Insights.Subviews;

public partial class LcMonthlyIncomeView : LcSubviewBase
{
	private readonly IMonthlyIncomeViewModel viewModel;

	public LcMonthlyIncomeView()
	{
		// Assigned before InitializeComponent, so bindings created while the XAML loads already
		// see the view model.
		BindingContext = viewModel = Startup.ServiceProvider.GetRequiredService<IMonthlyIncomeViewModel>();
		InitializeComponent();
		viewModel.PropertyChanged += OnViewModelPropertyChanged;
	}

	/// <summary>
	/// A null Timeframe counts as YearToDate. If no dictionary value matches, the picker gets an
	/// empty string.
	/// </summary>
	public override string SelectedTimeframe
		=> TimeframesDictionary.ContainsValue(viewModel.Timeframe ?? Timeframe.YearToDate)
			? TimeframesDictionary.First(x => x.Value == (viewModel.Timeframe ?? Timeframe.YearToDate)).Key
			: string.Empty;

	public override IEnumerable<ISeries>? Series => GetSeries();

	public override IEnumerable<LegendInfo>? Legend => GetLegend();

	public override IEnumerable<Axis>? XAxes => GetXAxes();

	public override IEnumerable<Axis>? YAxes => GetYAxes();

	public override IEnumerable<ChartElement>? VisualElements => GetAverageLine();

	private void OnViewModelPropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
	{
		// A timeframe change also refreshes the legend and picker selection. A ChartData change
		// refreshes the chart parts and the legend, but not the picker selection.
		if (e.PropertyName == nameof(IMonthlyIncomeViewModel.Timeframe))
		{
			OnPropertyChanged(nameof(Series));
			OnPropertyChanged(nameof(Legend));
			OnPropertyChanged(nameof(XAxes));
			OnPropertyChanged(nameof(YAxes));
			OnPropertyChanged(nameof(VisualElements));
			OnPropertyChanged(nameof(SelectedTimeframe));
		}
		else if (e.PropertyName == nameof(IMonthlyIncomeViewModel.ChartData))
		{
			OnPropertyChanged(nameof(Series));
			OnPropertyChanged(nameof(Legend));
			OnPropertyChanged(nameof(XAxes));
			OnPropertyChanged(nameof(YAxes));
			OnPropertyChanged(nameof(VisualElements));
		}
	}

	private async void OnTimeframeSelectionChanged(object? sender, Controls.InsightsPickerSelectionChangedEventArgs e)
	{
		// Selections that are not strings, or not keys of TimeframesDictionary, are ignored.
		if (e.NewSelection is not string key || !TimeframesDictionary.TryGetValue(key, out var timeframe))
		{
			return;
		}

		// Because this handler is async void, the view model call runs inside the error handler
		// and its exceptions are not left to escape the event.
		await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
		{
			await viewModel.SetTimeFrameAsync(timeframe);
		});
	}

	private IEnumerable<ISeries> GetSeries()
	{
		var list = new List<StackedColumnSeries<decimal>>();
		// One series per distinct item name across all periods, in first-seen order.
		var incomeNames = viewModel.ChartData.SelectMany(d => d.Items.Select(i => i.Name)).Distinct().ToList();

		for (var seriesIndex = 0; seriesIndex < incomeNames.Count; seriesIndex++)
		{
			var incomeName = incomeNames[seriesIndex];
			// Each period contributes the sum of that name's amounts, or 0 when the name is
			// absent, so every series has one value per ChartData entry. For example, Jan {Salary
			// 100, Salary 50} and Feb {Bonus 20} give Salary [150, 0] and Bonus [0, 20].
			var values = viewModel.ChartData.Select(datum =>
				datum.Items.Where(item => item.Name == incomeName).Sum(item => item.Amount));

			list.Add(new StackedColumnSeries<decimal>()
			{
				Values = values.ToList(),
				Name = incomeName,
				Fill = GetChartColor(seriesIndex).ToSolidColorPaint(),
			});
		}

		return list;
	}

	/// <summary>
	/// Uses the same distinct ordering as GetSeries, so legend index i gets the same color as
	/// series i.
	/// </summary>
	private IEnumerable<LegendInfo>? GetLegend()
		=> viewModel.ChartData.SelectMany(d => d.Items.Select(i => i.Name)).Distinct()
			.Select((name, i)
				=> new LegendInfo
				{
					Name = name,
					Color = GetChartColor(i)
				});

	private IEnumerable<Axis> GetXAxes()
	{
		// One label per ChartData entry, in the same order as the series values.
		var axis = new Axis
		{
			TextSize = TextSize,
			Labels = viewModel.ChartData.Select(d => d.Title).ToList()
		};

		return new[] { axis };
	}

	private IEnumerable<Axis> GetYAxes()
	{
		// Scaling comes entirely from the view model: the step is forced to its minimum step and
		// the range is fixed to its limits.
		var axis = new Axis
		{
			TextSize = TextSize,
			Labeler = Labelers.Currency,
			MinStep = (double)viewModel.MinimumNumericAxisStepValue,
			ForceStepToMin = true,
			MinLimit = (double)viewModel.MinimumNumericAxisValue,
			MaxLimit = (double)viewModel.MaximumNumericAxisValue
		};

		return new[] { axis };
	}

	private IEnumerable<ChartElement> GetAverageLine()
	{
		// Spans the whole axis range. For example, a minimum of -500 and a maximum of 3000 give
		// 3500.
		var seriesTotalValue = (double)(System.Math.Abs(viewModel.MinimumNumericAxisValue) + System.Math.Abs(viewModel.MaximumNumericAxisValue));

		// Placed in chart values: it starts one column left (X -1) and is Count + 1 columns wide,
		// so its dashed stroke crosses the full plot at the average. The high ZIndex draws it
		// above the columns.
		var averageLineGeometry = new GeometryVisual<RectangleGeometry>
		{
			X = -1,
			Y = (float)viewModel.Average,
			LocationUnit = LiveChartsCore.Measure.MeasureUnit.ChartValues,
			Width = viewModel.ChartData.Count() + 1, // add 1 for padding
			Height = seriesTotalValue, // make sure the line goes through the entire vertical column
			SizeUnit = LiveChartsCore.Measure.MeasureUnit.ChartValues,
			Stroke = new SolidColorPaint
			{
				Color = RdsColors.Graphite50.ToColor().AsSKColor(),
				StrokeCap = SKStrokeCap.Round,
				StrokeThickness = 2f,
				PathEffect = new LiveChartsCore.SkiaSharpView.Painting.Effects.DashEffect([1, 6]),
				ZIndex = 10050,
			}
		};

		// Sits just above the line, offset by 15% of the minimum step. For example, a step of 1000
		// and an average of 2500 put it at Y 2650. ClipMode None lets it draw past the plot edge.
		var label = new LabelVisual
		{
			ClippingMode = LiveChartsCore.Measure.ClipMode.None,
			Text = $"{viewModel.Average.ToWholeDollarCurrencyString()} (avg)",
			X = -0.5,
			Y = (double)viewModel.Average + (double)viewModel.MinimumNumericAxisStepValue * 0.15,
			LocationUnit = LiveChartsCore.Measure.MeasureUnit.ChartValues,
			BackgroundColor = RdsColors.Graphite50.ToColor().AsSKColor().AsLvcColor(),
			Paint = new SolidColorPaint(RdsColors.Graphite500.ToColor().AsSKColor())
			{
				SKTypeface = SKTypeface.FromFamilyName("Gibson", SKFontStyleWeight.SemiBold, SKFontStyleWidth.Normal, SKFontStyleSlant.Upright),
				ZIndex = 10050,
			},
			TextSize = 12,
			Padding = new(left: 4, top: 0, right: 4, bottom: 8),
			HorizontalAlignment = Align.Start,
			VerticalAlignment = Align.Middle
		};

		return new List<ChartElement>() { averageLineGeometry, label };
	}
}
