/*
 * Read-only wrapper that exposes a goal budget item's Id, target amount (0 when null) and target
 * date straight from the model; it holds no subscriptions, so Dispose only suppresses
 * finalization.
 */
using EveryDollar.Domains.Budget.Models.BudgetItems;

namespace EveryDollar.Domains.Budget.ViewModels.BudgetItem;

public class BudgetItemGoalViewModel : IDisposable
{
	private IGoalBudgetItemModel goalBudgetItemModel;

	public BudgetItemGoalViewModel(IGoalBudgetItemModel goalBudgetItem)
	{
		goalBudgetItemModel = goalBudgetItem;
	}

	public string Id => goalBudgetItemModel.Id;

	public decimal TargetAmount => goalBudgetItemModel.TargetAmount.GetValueOrDefault();

	public DateTime TargetDate => goalBudgetItemModel.TargetDate;

	public void Dispose()
	{
		GC.SuppressFinalize(this);
	}
}
