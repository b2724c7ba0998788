using EveryDollar.Domains.Insights.Models;
using EveryDollar.Domains.Insights.ViewModels;
using EveryDollar.Shared.ErrorHandling;
using LiveChartsCore;
using LiveChartsCore.Drawing;
using LiveChartsCore.Kernel;
using LiveChartsCore.SkiaSharpView;
using LiveChartsCore.SkiaSharpView.Painting;
using LiveChartsCore.SkiaSharpView.VisualElements;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Graphics.Skia;

namespace EveryDollar.Domains.Insights.Subviews;

/// <summary>
/// Income and spending per budget month as two lines, with each average as a labelled line.
/// </summary>
public partial class LcIncomeSpentView : LcSubviewBase
{
	private readonly IIncomeSpentViewModel viewModel;

	public LcIncomeSpentView()
	{
		BindingContext = viewModel = Startup.ServiceProvider.GetRequiredService<IIncomeSpentViewModel>();
		InitializeComponent();
		viewModel.PropertyChanged += OnViewModelPropertyChanged;
	}

	/// <summary>
	/// A null timeframe counts as YearToDate, and a timeframe missing from the dictionary shows no
	/// label. When several keys map to one timeframe, the first key wins.
	/// </summary>
	public override string SelectedTimeframe
		=> TimeframesDictionary.ContainsValue(viewModel.Timeframe ?? Timeframe.YearToDate)
			? TimeframesDictionary.First(x => x.Value == (viewModel.Timeframe ?? Timeframe.YearToDate)).Key
			: string.Empty;

	public override IEnumerable<ISeries> Series => new ISeries[]
	{
		GetLineSeries(viewModel.IncomeChartData, 0),
		GetLineSeries(viewModel.SpentChartData, 1),
	};

	public override IEnumerable<LegendInfo> Legend => new[]
	{
		new LegendInfo { Name = "Income", Color = GetChartColor(0) },
		new LegendInfo { Name = "Spent", Color = GetChartColor(1) },
	};

	/// <summary>
	/// The labels come only from the income months, so the spent values must follow the same months
	/// in the same order.
	/// </summary>
	public override IEnumerable<Axis> XAxes => new[]
	{
		new Axis { TextSize = TextSize, Labels = viewModel.IncomeChartData.Select(d => d.Month).ToList() }
	};

	/// <summary>
	/// The scale comes from the view model's limits and step rather than from the data;
	/// ForceStepToMin keeps ticks at MinimumNumericAxisStepValue.
	/// </summary>
	public override IEnumerable<Axis> YAxes => new[]
	{
		new Axis
		{
			TextSize = TextSize,
			Labeler = Labelers.Currency,
			MinStep = (double)viewModel.MinimumNumericAxisStepValue,
			ForceStepToMin = true,
			MinLimit = (double)viewModel.MinimumNumericAxisValue,
			MaxLimit = (double)viewModel.MaximumNumericAxisValue
		}
	};

	public override IEnumerable<ChartElement> VisualElements => new ChartElement[]
	{
		GetAverageLabel(viewModel.AverageIncomeLineText, viewModel.AverageIncome, 0),
		GetAverageLabel(viewModel.AverageSpentLineText, viewModel.AverageSpent, 1),
	};

	private LineSeries<decimal> GetLineSeries(IEnumerable<LineChartData> data, int colorIndex)
		=> new()
		{
			Values = data.Select(d => d.Amount).ToList(),
			Name = data.FirstOrDefault()?.SeriesName,
			Fill = null,
			Stroke = new SolidColorPaint(GetChartColor(colorIndex).AsSKColor()) { StrokeThickness = 3 },
			GeometryStroke = new SolidColorPaint(GetChartColor(colorIndex).AsSKColor()) { StrokeThickness = 3 },
		};

	/// <summary>
	/// In chart units, an X of -0.5 puts the label half a slot before the first month, and Y is the
	/// average, so the label sits at that line's height.
	/// </summary>
	private LabelVisual GetAverageLabel(string text, decimal average, int colorIndex)
		=> new()
		{
			Text = text,
			X = -0.5,
			Y = (double)average,
			LocationUnit = LiveChartsCore.Measure.MeasureUnit.ChartValues,
			Paint = new SolidColorPaint(GetChartColor(colorIndex).AsSKColor()) { ZIndex = AverageLineZIndex },
			TextSize = 12,
			HorizontalAlignment = Align.Start,
			VerticalAlignment = Align.Middle
		};

	private void OnViewModelPropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
	{
		// Each of these rebuilds all chart parts and the timeframe label together, since every
		// getter builds fresh objects from the view model.
		if (e.PropertyName is nameof(IIncomeSpentViewModel.IncomeChartData) or nameof(IIncomeSpentViewModel.SpentChartData)
			or nameof(IIncomeSpentViewModel.MaximumNumericAxisValue) or nameof(IIncomeSpentViewModel.Timeframe))
		{
			OnPropertyChanged(nameof(Series));
			OnPropertyChanged(nameof(XAxes));
			OnPropertyChanged(nameof(YAxes));
			OnPropertyChanged(nameof(VisualElements));
			OnPropertyChanged(nameof(SelectedTimeframe));
		}
	}

	private async void OnTimeframeSelectionChanged(object? sender, Controls.InsightsPickerSelectionChangedEventArgs e)
	{
		if (e.NewSelection is not string key || !TimeframesDictionary.TryGetValue(key, out var timeframe))
		{
			return;
		}

		await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
		{
			await viewModel.SetTimeFrameAsync(timeframe);
		});
	}
}
