/*
 * Collects the starting balance and target amount for turning an expense budget item into a fund,
 * and hands them with the item to the budget model's ConvertExpenseToFund. StartConvertingCommand
 * puts the page into converting mode, which also switches the back button's text from "Back" to
 * "Cancel".
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Domains.Budget.Models;
using EveryDollar.Domains.Budget.Models.BudgetItems;

namespace EveryDollar.Domains.Budget.ViewModels.BudgetItem;

public class BudgetItemFundPrimerPageViewModel : ObservableObject
{
	private readonly IBudgetModel budgetModel;
	private readonly IExpenseBudgetItemModel budgetItem;
	private bool isConverting;
	private decimal targetAmount;
	private decimal currentBalance;

	public IAsyncRelayCommand StartConvertingCommand { get; }

	public BudgetItemFundPrimerPageViewModel(
		IBudgetModel budgetModel,
		IExpenseBudgetItemModel budgetItem)
	{
		this.budgetModel = budgetModel;
		this.budgetItem = budgetItem;
		StartConvertingCommand = new AsyncRelayCommand(OnStartConvertingAsync);
	}

	/// <summary>
	/// Computed from IsConverting, so any code that changes IsConverting must also raise BackText's
	/// change, as OnStartConvertingAsync does.
	/// </summary>
	public string BackText => IsConverting ? "Cancel" : "Back";

	public string Label => budgetItem.Label;

	public decimal TargetAmount
	{
		get => targetAmount;
		set => SetProperty(ref targetAmount, value);
	}

	public decimal CurrentBalance
	{
		get => currentBalance;
		set => SetProperty(ref currentBalance, value);
	}

	public bool IsConverting
	{
		get => isConverting;
		set => SetProperty(ref isConverting, value);
	}

	public async Task ConvertExpenseBudgetItemToFundAsync()
	{
		// Passes the backing fields as they are; nothing here checks that they were set, so either
		// one defaults to 0.
		await budgetModel.ConvertExpenseToFund(budgetItem, currentBalance, targetAmount, CancellationToken.None);
	}

	private async Task OnStartConvertingAsync()
	{
		IsConverting = true;
		OnPropertyChanged(nameof(BackText));

		await Task.CompletedTask;
	}
}
