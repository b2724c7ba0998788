/*
 * Presents a debt's payoff and outdated-balance details, enabling the row only for the current or
 * a later budget month. Values are read live from the model, and the PropertyChanged handler maps
 * each model change to the derived properties that depend on it. Today can be fixed through the
 * constructor; otherwise DateTime.Today is read on each evaluation.
 */
using System.ComponentModel;
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Common;
using EveryDollar.Domains.Budget.Models;
using EveryDollar.Domains.Budget.Models.BudgetItems;

namespace EveryDollar.Domains.Budget.ViewModels.BudgetItem;

public class BudgetItemSnowballDebtDetailsViewModel : ObservableObject, IDisposable
{
	private const double DefaultOpacity = 1.0;
	private const double QuarterOpacity = 0.25;
	private readonly ISnowballDebtBudgetItemModel budgetItemModel;
	private readonly Func<DateTime> todayProvider;

	public BudgetItemSnowballDebtDetailsViewModel(ISnowballDebtBudgetItemModel budgetItemModel, DateTime? today = null)
	{
		// The lambda reads DateTime.Today on each call rather than once, so a long-lived instance
		// follows the date; a supplied date is used for every call.
		this.todayProvider = () => today ?? DateTime.Today;
		
		this.budgetItemModel = budgetItemModel;
		this.budgetItemModel.PropertyChanged += OnBudgetItemChanged;
	}

	public DebtType DebtType => budgetItemModel.DebtType;

	public string Id => budgetItemModel.Id;

	/// <summary>
	/// Compares against the start of today's month, so budget months before the current one disable
	/// the row and dim the chevron to a quarter.
	/// </summary>
	public bool EnableDebtDetailsRow => budgetItemModel.BudgetMonth >= Dates.GetStartOfMonth(todayProvider());

	public bool IsOutdatedBalance => budgetItemModel.IsOutdatedBalance;

	public bool ShowOutdatedBalance => EnableDebtDetailsRow && IsOutdatedBalance;

	/// <summary>
	/// The payoff message shows only when the row is enabled, the balance is current and a message
	/// exists.
	/// </summary>
	public bool ShowPayoffMessage => EnableDebtDetailsRow && !IsOutdatedBalance && PayOffMessage != null;

	public DateTime? PayoffDate => budgetItemModel.PayoffDate;

	public double ChevronOpacity => EnableDebtDetailsRow
		? DefaultOpacity
		: QuarterOpacity;

	/// <summary>
	/// Paid-off takes precedence over a payoff date; with neither, the result is null, which hides
	/// the message through ShowPayoffMessage.
	/// </summary>
	public string? PayOffMessage => budgetItemModel.IsPaidOff
		? "This debt is paid off."
		: budgetItemModel.PayoffDate != null
			? $"Estimated payoff: {budgetItemModel.PayoffDate:MMMM yyyy}"
			: null;

	public void Dispose()
	{
		budgetItemModel.PropertyChanged -= OnBudgetItemChanged;

		GC.SuppressFinalize(this);
	}

	private void OnBudgetItemChanged(object sender, PropertyChangedEventArgs e)
	{
		if (e.PropertyName == nameof(ISnowballDebtBudgetItemModel.IsPaidOff))
		{
			OnPropertyChanged(nameof(PayOffMessage));
		}
		else if (e.PropertyName == nameof(ISnowballDebtBudgetItemModel.DebtType))
		{
			OnPropertyChanged(nameof(DebtType));
		}
		else if (e.PropertyName == nameof(ISnowballDebtBudgetItemModel.PayoffDate))
		{
			OnPropertyChanged(nameof(PayoffDate));
			OnPropertyChanged(nameof(PayOffMessage));
		}
		else if (e.PropertyName == nameof(ISnowballDebtBudgetItemModel.IsOutdatedBalance))
		{
			// ShowOutdatedBalance and ShowPayoffMessage both read IsOutdatedBalance, so all three
			// are re-raised together.
			OnPropertyChanged(nameof(IsOutdatedBalance));
			OnPropertyChanged(nameof(ShowOutdatedBalance));
			OnPropertyChanged(nameof(ShowPayoffMessage));
		}
	}
}
