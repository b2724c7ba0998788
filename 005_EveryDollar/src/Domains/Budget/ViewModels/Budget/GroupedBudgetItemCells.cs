/*
 * Keeps one budget group's item cells sorted in a bindable collection and ranks groups against
 * each other. The constructor sorts cache changes into this collection, disposes removed cells,
 * and calls invalidateData after each change set until Dispose ends the subscription. The comparer
 * puts fixed group names first, then uses GroupOrder.
 */
using System.Reactive.Linq;
using DynamicData;
using DynamicData.Binding;
using EveryDollar.Domains.Budget.Pages;
using EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell;

namespace EveryDollar.Domains.Budget.ViewModels.Budget;

public sealed class GroupedBudgetItemCells : ObservableCollectionExtended<IBudgetItemCellViewModel>, IDisposable
{
    private readonly IDisposable subscription;

    public GroupedBudgetItemCells(IGroup<IBudgetItemCellViewModel, string, string> group, Action invalidateData)
    {
        this.subscription = group.Cache
            .Connect()
            .SortAndBind(this, new BudgetItemSortComparer())
            .DisposeMany()
            .Subscribe(_ =>
            {
                invalidateData();
            });
    }

    /// <summary>
    /// Both group properties read the first cell, so they throw while the collection is empty.
    /// </summary>
    public string GroupName => this[0].GroupName;

    public int GroupOrder => this[0].GroupOrder;

    public bool IsHeaderVisible => this.GroupName != "FreeUsers_AdGroup" && this.GroupName != "Guidance";

    public void Dispose()
    {
        subscription.Dispose();
    }
}

public class GroupedBudgetItemCellsCompairer : IComparer<GroupedBudgetItemCells>
{
    public int Compare(GroupedBudgetItemCells x, GroupedBudgetItemCells y)
    {
        // A null on either side counts as equal.
        if (x == null || y == null)
            return 0;

        // Pairs of checks rank Guidance, Income, FreeUsers_AdGroup, then Favorites; two groups
        // with the same fixed name still give -1.
        if (x.GroupName == "Guidance")
            return -1;

        if (y.GroupName == "Guidance")
            return 1;

        if (x.GroupName == "Income")
            return -1;

        if (y.GroupName == "Income")
            return 1;

        if (x.GroupName == "FreeUsers_AdGroup")
            return -1;

        if (y.GroupName == "FreeUsers_AdGroup")
            return 1;

        if (x.GroupName == "Favorites")
            return -1;

        if (y.GroupName == "Favorites")
            return 1;

        // Orders 2 and 5 give a negative result, so x comes first.
        return x.GroupOrder.CompareTo(y.GroupOrder);
    }
}
