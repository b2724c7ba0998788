using EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell;

namespace EveryDollar.Domains.Budget.Pages;

/// <summary>
/// Sorts the cells of one group by their SortOrder, lower first; footers sort last by their own
/// SortOrder.
/// </summary>
public class BudgetItemSortComparer : IComparer<IBudgetItemCellViewModel>, IComparer<object>
{
    public int Compare(IBudgetItemCellViewModel? x, IBudgetItemCellViewModel? y) =>
        (x?.SortOrder ?? int.MinValue).CompareTo(y?.SortOrder ?? int.MinValue);

    public int Compare(object? x, object? y) =>
        Compare(x as IBudgetItemCellViewModel, y as IBudgetItemCellViewModel);
}
