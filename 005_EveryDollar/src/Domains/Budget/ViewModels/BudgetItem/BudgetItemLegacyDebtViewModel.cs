/*
 * Presents a debt budget item for display, with the model's starting balance, balance and tracked
 * amount sign-flipped. Planned amount, minimum payment and starting balance are captured once in
 * the constructor, so later model changes to them are not reflected. Balance and tracked amount
 * are read live.
 */
using EveryDollar.Common;
using EveryDollar.Domains.Budget.Models;
using EveryDollar.Domains.Budget.Models.BudgetItems;

namespace EveryDollar.Domains.Budget.ViewModels.BudgetItem;

public class BudgetItemLegacyDebtViewModel
{
	private readonly IBudgetModel budget;
	private readonly ILegacyDebtBudgetItemModel budgetItem;
	private readonly decimal plannedAmount;
	private readonly decimal minimumPayment;
	private readonly decimal startingBalance;

	public BudgetItemLegacyDebtViewModel(IBudgetModel budget, ILegacyDebtBudgetItemModel budgetItem)
	{
		this.budget = budget;
		this.budgetItem = budgetItem;

		plannedAmount = budgetItem.PlannedAmount;
		minimumPayment = budgetItem.MinimumPayment;

		// Negated for display: a model starting balance of -500 shows as 500.
		startingBalance = -budgetItem.StartingBalance;
	}

	public decimal MinimumPayment => minimumPayment;

	public decimal PlannedAmount => plannedAmount;

	public decimal StartingBalance => startingBalance;

	public decimal Balance => -budgetItem.Balance;

	public decimal TrackedAmount => -budgetItem.TrackedAmount;

	public string StartingBalanceDescription => IsCurrentMonth
		? "The balance at the start of the month."
		: "You can only update the balance for the current month.";

	/// <summary>
	/// Compares month starts, so any day in the budget's month counts as the current month relative
	/// to today's local date.
	/// </summary>
	private bool IsCurrentMonth => Dates.GetStartOfMonth(DateTime.Today) ==
	                               Dates.GetStartOfMonth(budget.Month);
}
