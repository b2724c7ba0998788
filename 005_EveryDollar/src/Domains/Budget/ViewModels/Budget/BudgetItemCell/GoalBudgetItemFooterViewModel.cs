/*
 * Footer row for a goal group. It copies id, group name and group order from a footer model into
 * get-only properties once, at construction, so later changes to that model are not seen here.
 */
using System;
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Domains.Budget.Models.BudgetItems;

namespace EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell;

public class GoalBudgetItemFooterViewModel : ObservableObject, IBudgetItemCellViewModel
{
    public GoalBudgetItemFooterViewModel(GoalBudgetGroupFooterModel footerModel)
    {
        Id = footerModel.Id;
        GroupName = footerModel.GroupName;
        GroupOrder = footerModel.GroupOrder;
    }

    public string Id { get; }
    public string GroupName { get; }
    /// <summary>
    /// The same fixed value the Favorites footer uses, close to the top of the int range.
    /// </summary>
    public int SortOrder => int.MaxValue - 10;
    public int GroupOrder { get; }

    public void Dispose()
    {
        GC.SuppressFinalize(this);
    }
}
