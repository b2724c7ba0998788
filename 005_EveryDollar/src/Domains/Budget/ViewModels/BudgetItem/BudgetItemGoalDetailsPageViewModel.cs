/*
 * Backs an editable goal page with local copies of the goal's target, planned amount and starting
 * balance. The copies are seeded in the constructor and refreshed from the model through a lookup
 * from model property name to update action. Focus sets an editing flag; unfocus clears it, waits
 * briefly, and saves only if no field regained focus in the meantime, so moving between fields
 * does not save on each hop. The save compares each copy with the model and concurrently writes
 * only the ones that differ. The delay is injectable, so the wait can be replaced with an
 * immediate task.
 */
using System.ComponentModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Domains.Budget.Models.BudgetItems;

namespace EveryDollar.Domains.Budget.ViewModels.BudgetItem;

public class BudgetItemGoalDetailsPageViewModel : ObservableObject, IDisposable
{
	/// <summary>
	/// Window in which a new focus cancels a pending save.
	/// </summary>
	private const int SavingDelayInMs = 100;
	private readonly Func<int, Task> delayProvider;
	private readonly IGoalBudgetItemModel budgetItemModel;
	/// <summary>
	/// Maps model property names to the action that refreshes the matching local copy or raises
	/// notifications; it is built once in the constructor.
	/// </summary>
	private readonly Dictionary<string, Action> propertyChangerActions;
	private bool isEditing;
	private decimal goalAmount;
	private decimal plannedAmount;
	private decimal startingAmount;

	public BudgetItemGoalDetailsPageViewModel(
		IGoalBudgetItemModel goalBudgetItem,
		Func<int, Task>? delayProvider = null)
	{
		this.delayProvider = delayProvider ?? Task.Delay;
		budgetItemModel = goalBudgetItem;

		// Sets the field directly and raises no change notification; the flag only gates the save
		// in OnUnfocusedAsync.
		FocusedCommand = new RelayCommand(() => { isEditing = true; });
		UnfocusedCommand = new AsyncRelayCommand(OnUnfocusedAsync);

		// Null target and starting balance are shown as 0.
		goalAmount = goalBudgetItem.TargetAmount ?? 0;
		plannedAmount = goalBudgetItem.PlannedAmount;
		startingAmount = goalBudgetItem.StartingBalance ?? 0;

		budgetItemModel.PropertyChanged += HandleBudgetItemPropertyChanged;

		propertyChangerActions = CreatePropertyChangeActions();
	}

	/// <summary>
	/// Sum of the planned, starting and tracked amounts: planned 100, starting 50 and tracked 25
	/// give 175.
	/// </summary>
	public decimal CurrentAmount => PlannedAmount + StartingAmount + budgetItemModel.TrackedAmount;

	public decimal GoalAmount
	{
		get => goalAmount;
		set
		{
			if (SetProperty(ref goalAmount, value))
			{
				OnPropertyChanged(nameof(CurrentAmount));
			}
		}
	}

	public decimal PlannedAmount
	{
		get => plannedAmount;
		set
		{
			// SetProperty returns true only when the value actually changed, so CurrentAmount is
			// re-raised only on a real change.
			if (SetProperty(ref plannedAmount, value))
			{
				OnPropertyChanged(nameof(CurrentAmount));
			}
		}
	}

	public decimal SpentAmount => budgetItemModel.TrackedAmount;

	public decimal StartingAmount
	{
		get => startingAmount;
		set
		{
			if (SetProperty(ref startingAmount, value))
			{
				OnPropertyChanged(nameof(CurrentAmount));
			}
		}
	}

	public IRelayCommand FocusedCommand { get; }

	public IAsyncRelayCommand UnfocusedCommand { get; }

	public void Dispose()
	{
		budgetItemModel.PropertyChanged -= HandleBudgetItemPropertyChanged;

		GC.SuppressFinalize(this);
	}

	private async Task OnUnfocusedAsync()
	{
		isEditing = false;

		// If FocusedCommand runs during this wait, isEditing is true again and the save is
		// skipped. For example, unfocusing field A clears the flag, focusing field B within 100 ms
		// sets it again, and A's save is skipped; the next unfocus starts a new wait.
		await delayProvider(SavingDelayInMs);

		if (isEditing)
		{
			return;
		}

		await SaveBudgetItem();
	}

	private void HandleBudgetItemPropertyChanged(object sender, PropertyChangedEventArgs e)
	{
		// Property names with no entry, and a null name, are ignored.
		if (e.PropertyName != null && this.propertyChangerActions.TryGetValue(e.PropertyName, out var action))
		{
			action();
		}
	}

	private async Task SaveBudgetItem()
	{
		var saveTasks = new List<Task>();

		// Compares the nullable model value with the local copy, so a null starting balance with a
		// local 0 counts as different and is saved as 0.
		if (budgetItemModel.StartingBalance != StartingAmount)
		{
			saveTasks.Add(budgetItemModel.SaveStartingBalanceAsync(startingAmount, CancellationToken.None));
		}

		if (budgetItemModel.PlannedAmount != PlannedAmount)
		{
			saveTasks.Add(budgetItemModel.SavePlannedAmountAsync(plannedAmount, CancellationToken.None));
		}

		if (budgetItemModel.TargetAmount != GoalAmount)
		{
			saveTasks.Add(budgetItemModel.SaveTargetAmountAsync(goalAmount, CancellationToken.None));
		}

		// Saves run concurrently; when nothing changed the list is empty and WhenAll completes at
		// once.
		await Task.WhenAll(saveTasks);
	}

	private Dictionary<string, Action> CreatePropertyChangeActions()
	{
		return new()
		{
			{ nameof(IGoalBudgetItemModel.StartingBalance), () => StartingAmount = budgetItemModel.StartingBalance.GetValueOrDefault() },
			{ nameof(IGoalBudgetItemModel.PlannedAmount), () => PlannedAmount = budgetItemModel.PlannedAmount },
			{ nameof(IGoalBudgetItemModel.TargetAmount), () => GoalAmount = budgetItemModel.TargetAmount.GetValueOrDefault() },
			{ nameof(IGoalBudgetItemModel.TrackedAmount), OnAmountTrackedChanged }
		};
	}

	/// <summary>
	/// TrackedAmount has no local copy, so only notifications are raised for the two properties
	/// that read it.
	/// </summary>
	private void OnAmountTrackedChanged()
	{
		OnPropertyChanged(nameof(SpentAmount));
		OnPropertyChanged(nameof(CurrentAmount));
	}
}
