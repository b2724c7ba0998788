/*
 * Tracks whether a budget item is a sinking fund and, if so, its remaining amount. It listens to
 * the budget's item collection. When a fund with the tracked item's Id is added, it swaps the
 * tracked item for that fund instance, moves its PropertyChanged subscription over and re-raises
 * all of its properties. Dispose removes both subscriptions.
 */
using System.Collections.Specialized;
using System.ComponentModel;
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Domains.Budget.Models;
using EveryDollar.Domains.Budget.Models.BudgetItems;

namespace EveryDollar.Domains.Budget.ViewModels.BudgetItem;

public class BudgetItemFundViewModel : ObservableObject, IDisposable
{
	/// <summary>
	/// Not readonly because OnBudgetItemsCollectionChanged replaces it with the new fund instance.
	/// </summary>
	private IBudgetItemModel budgetItem;
	private readonly IBudgetModel budget;

	public BudgetItemFundViewModel(IBudgetModel budget, IBudgetItemModel budgetItem)
	{
		this.budget = budget;
		this.budgetItem = budgetItem;

		this.budget.BudgetItems.CollectionChanged += OnBudgetItemsCollectionChanged;
		this.budgetItem.PropertyChanged += OnBudgetItemPropertyChanged;
	}

	public string Id => budgetItem.Id;

	public bool IsFund => budgetItem is ISinkingFundBudgetItemModel;

	/// <summary>
	/// Items that are not funds report 0.
	/// </summary>
	public decimal RemainingAmount => budgetItem is ISinkingFundBudgetItemModel fund
		? fund.RemainingAmount
		: 0M;

	public void Dispose()
	{
		budget.BudgetItems.CollectionChanged -= OnBudgetItemsCollectionChanged;
		budgetItem.PropertyChanged -= OnBudgetItemPropertyChanged;

		GC.SuppressFinalize(this);
	}

	private void OnBudgetItemsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
	{
		if (e.Action != NotifyCollectionChangedAction.Add || e.NewItems == null)
		{
			return;
		}

		// Only single-item additions are matched; a batch add is ignored even if it contains the
		// matching fund.
		if (e.NewItems.Count != 1)
		{
			return;
		}

		if (e.NewItems[0] is not ISinkingFundBudgetItemModel newFund || newFund.Id != budgetItem.Id)
		{
			return;
		}

		// The old instance is unsubscribed before it is replaced, so its later changes no longer
		// reach this view model. The new instance is subscribed afterwards, so Dispose detaches
		// the instance actually held.
		budgetItem.PropertyChanged -= OnBudgetItemPropertyChanged;

		budgetItem = (ISinkingFundBudgetItemModel)e.NewItems[0]!;

		OnPropertyChanged(nameof(Id));
		OnPropertyChanged(nameof(IsFund));
		OnPropertyChanged(nameof(RemainingAmount));

		budgetItem.PropertyChanged += OnBudgetItemPropertyChanged;
	}

	private void OnBudgetItemPropertyChanged(object sender, PropertyChangedEventArgs e)
	{
		if (e.PropertyName == nameof(IBudgetItemModel.Id))
		{
			OnPropertyChanged(nameof(Id));

			return;
		}

		if (e.PropertyName == nameof(IBudgetItemModel.RemainingAmount))
		{
			OnPropertyChanged(nameof(RemainingAmount));
		}
	}
}
