/*
 * Card content for a goal budget item, built from its markup alone.
 */
using EveryDollar.Shared.Controls;

namespace EveryDollar.Domains.Budget.Templates.BudgetItemDetails;

public partial class GoalBudgetItemContent : LorrivikCard
{
	public GoalBudgetItemContent()
	{
		InitializeComponent();
	}
}
