namespace EveryDollar.Domains.Budget.Templates.BudgetItemCell;

public partial class DebtBudgetItemCellTemplate : DroppableBudgetItemCell
{
		
}
