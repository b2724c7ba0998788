/*
 * Exposes a budget item's fill schedule for display, reading every value live from the budget,
 * budget item and feature-flag models instead of caching it. The constructor subscribes to the
 * PropertyChanged events of all three models. Each handler re-raises change notifications only for
 * the derived properties that depend on the changed source property. Dispose detaches those
 * handlers, because through them the models hold references back to this view model.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Common;
using EveryDollar.Domains.Budget.Extensions;
using EveryDollar.Domains.Budget.Models;
using EveryDollar.Domains.Budget.Models.BudgetItems;
using System.ComponentModel;

namespace EveryDollar.Domains.Budget.ViewModels.BudgetItem;

public class BudgetItemFillScheduleGridViewModel : ObservableObject, IDisposable
{
	/// <summary>
	/// Format string passed to ToIntervalText, where {0} receives the number of fill rates.
	/// </summary>
	private const string CountFormat = "({0} times a month)";
	private readonly IBudgetModel budgetModel;
	private readonly IBudgetItemModel budgetItemModel;
	private readonly IAppFeatures appFeatures;

	public BudgetItemFillScheduleGridViewModel(IBudgetModel budgetModel, IBudgetItemModel budgetItemModel, IAppFeatures appFeatures)
	{
		this.budgetModel = budgetModel;
		this.budgetItemModel = budgetItemModel;
		this.appFeatures = appFeatures;

		this.budgetModel.PropertyChanged += OnBudgetPropertyChanged;
		this.budgetItemModel.PropertyChanged += OnBudgetItemPropertyChanged;
		this.appFeatures.PropertyChanged += OnAppFeaturesPropertyChanged;
	}

	public string Id => budgetItemModel.Id;

	public bool BudgetHasFillSchedules => budgetModel.HasValidFillSchedule;

	/// <summary>
	/// Uses the first fill rate's amount when a schedule with rates exists; with no schedule, or a
	/// schedule whose rate list is empty, it falls back to the planned amount.
	/// </summary>
	public decimal FillAmount => budgetItemModel.FillSchedule?.FillRates.FirstOrDefault()?.Amount ?? budgetItemModel.PlannedAmount;

	/// <summary>
	/// With no schedule, the interval defaults to DayOfMonth and the count to 0; the resulting text
	/// is lowercased for display.
	/// </summary>
	public string SelectedFrequency =>
		(budgetItemModel.FillSchedule?.Interval ?? FillScheduleInterval.DayOfMonth)
		.ToIntervalText(
			dateCount:  budgetItemModel.FillSchedule?.FillRates.Count ?? 0,
			countFormat: CountFormat)
		.ToLower();

	public bool IsPremiumTagsEnabled => appFeatures.IsPremiumTagsEnabled;

	public void Dispose()
	{
		budgetItemModel.PropertyChanged -= OnBudgetItemPropertyChanged;
		budgetModel.PropertyChanged -= OnBudgetPropertyChanged;
		appFeatures.PropertyChanged -= OnAppFeaturesPropertyChanged;

		GC.SuppressFinalize(this);
	}

	private void OnAppFeaturesPropertyChanged(object sender, PropertyChangedEventArgs e)
	{
		if (e.PropertyName == nameof(IAppFeatures.IsPremiumTagsEnabled))
		{
			OnPropertyChanged(nameof(IsPremiumTagsEnabled));
		}
	}

	private void OnBudgetItemPropertyChanged(object sender, PropertyChangedEventArgs e)
	{
		// FillSchedule feeds both derived values and PlannedAmount is FillAmount's fallback, so a
		// change to either re-raises both.
		if (e.PropertyName is nameof(IBudgetItemModel.FillSchedule) or nameof(IBudgetItemModel.PlannedAmount))
		{
			OnPropertyChanged(nameof(SelectedFrequency));
			OnPropertyChanged(nameof(FillAmount));
		}
	}

	private void OnBudgetPropertyChanged(object sender, PropertyChangedEventArgs e)
	{
		if (e.PropertyName == nameof(IBudgetModel.HasValidFillSchedule))
		{
			OnPropertyChanged(nameof(BudgetHasFillSchedules));
		}
	}
}
