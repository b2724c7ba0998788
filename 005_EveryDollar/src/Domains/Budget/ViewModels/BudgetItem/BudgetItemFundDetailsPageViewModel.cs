/*
 * Holds editable copies of a sinking fund's target amount and remaining balance, seeded from the
 * model in the constructor and kept in step through the model's PropertyChanged event.
 * FocusedCommand switches the page into editing mode. SaveBudgetItemAsync then compares the edited
 * copies with the model, sends back only the values that changed, and leaves editing mode once all
 * saves finish. Dispose detaches the model handler.
 */
using System.ComponentModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Domains.Budget.Models.BudgetItems;

namespace EveryDollar.Domains.Budget.ViewModels.BudgetItem;

public class BudgetItemFundDetailsPageViewModel : ObservableObject, IDisposable
{
	private readonly ISinkingFundBudgetItemModel budgetItemModel;
	private bool isEditing;
	private decimal targetAmount;
	private decimal currentBalance;

	public BudgetItemFundDetailsPageViewModel(ISinkingFundBudgetItemModel sinkingFundBudgetItem)
	{
		budgetItemModel = sinkingFundBudgetItem;

		FocusedCommand = new AsyncRelayCommand(OnStartEditingAsync);
		// A null target is shown as 0.
		targetAmount = sinkingFundBudgetItem.TargetAmount ?? 0;
		currentBalance = sinkingFundBudgetItem.RemainingAmount;
		budgetItemModel.PropertyChanged += HandleBudgetItemPropertyChanged;
	}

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

	public bool IsEditing
	{
		get => isEditing;
		private set => SetProperty(ref isEditing, value);
	}

	public IAsyncRelayCommand FocusedCommand { get; }

	public void Dispose()
	{
		budgetItemModel.PropertyChanged -= HandleBudgetItemPropertyChanged;

		GC.SuppressFinalize(this);
	}

	public async Task SaveBudgetItemAsync()
	{
		var saveTasks = new List<Task>();

		// The model takes a balance adjustment rather than a new balance, so the delta is
		// computed: a model balance of 200 edited to 150 sends -50.
		if (budgetItemModel.RemainingAmount != CurrentBalance)
		{
			var deltaAmount = CurrentBalance - budgetItemModel.RemainingAmount;
			saveTasks.Add(budgetItemModel.AdjustCurrentBalanceAsync(deltaAmount, CancellationToken.None));
		}

		if (budgetItemModel.TargetAmount != TargetAmount)
		{
			saveTasks.Add(budgetItemModel.SaveTargetAmountAsync(targetAmount, CancellationToken.None));
		}

		// Both saves run concurrently; if either faults, the await throws and IsEditing stays
		// true.
		await Task.WhenAll(saveTasks);

		IsEditing = false;
	}

	private async Task OnStartEditingAsync()
	{
		IsEditing = true;

		OnPropertyChanged(nameof(IsEditing));

		await Task.CompletedTask;
	}

	private void HandleBudgetItemPropertyChanged(object sender, PropertyChangedEventArgs e)
	{
		if (e.PropertyName == nameof(ISinkingFundBudgetItemModel.TargetAmount))
		{
			// Model updates overwrite the editable copies, so an edit in progress is replaced when
			// the model reports a change; a null target becomes 0.
			TargetAmount = budgetItemModel.TargetAmount.GetValueOrDefault();
		}
		else if (e.PropertyName == nameof(ISinkingFundBudgetItemModel.RemainingAmount))
		{
			CurrentBalance = budgetItemModel.RemainingAmount;

			return;
		}
	}
}
