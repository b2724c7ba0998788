/*
 * Orders groups of budget cells by the kind of each group's first item. Guidance groups come
 * first, then income, then ad groups or missing groups, then favorites, and all other groups
 * follow by their GroupOrder value. Each rule tests the left group before the right, so the first
 * rule that matches decides the result.
 */
using System.Collections;
using EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell;
using Syncfusion.Maui.DataSource.Extensions;

namespace EveryDollar.Domains.Budget.Pages;

/// <summary>
/// Used to sort a grouped list based on the group order.
/// </summary>
public class BudgetGroupComparer : IComparer<GroupResult>
{
	/// <summary>
	/// The <see cref="BudgetGroupComparer"/> implementation of <see cref="IComparer.Compare"/>
	/// </summary>
	public int Compare(GroupResult x, GroupResult y)
	{
        // Only the first item of a group is inspected. A null group leaves its tile null, and the
        // ad check below places it with the ad groups.
        var primaryTile1 = x != null ? x.Items.Cast<IBudgetItemCellViewModel>().First() : null;
        var primaryTile2 = y != null ? y.Items.Cast<IBudgetItemCellViewModel>().First() : null;

        if (primaryTile1 is GuidanceBudgetItemCellViewModel)
		{
			return -1;
		}

		if (primaryTile2 is GuidanceBudgetItemCellViewModel)
		{
			return 1;
		}

        if (primaryTile1 is IncomeBudgetItemCellViewModel)
        {
            return -1;
        }

        if (primaryTile2 is IncomeBudgetItemCellViewModel)
        {
            return 1;
        }

        if (primaryTile1 is AdBudgetItemCellViewModel || primaryTile1 == null)
        {
            return -1;
        }

        if (primaryTile2 is AdBudgetItemCellViewModel || primaryTile2 == null)
        {
            return 1;
        }

        if (primaryTile1 is FavoriteBudgetItemCellViewModel)
        {
            return -1;
        }

        if (primaryTile2 is FavoriteBudgetItemCellViewModel)
        {
            return 1;
        }

        // This is reached only when neither first item is guidance, income, ad, favorite or null.
        // For example, GroupOrder 2 against 5 gives a negative result, so the first group sorts
        // earlier.
        return primaryTile1.GroupOrder.CompareTo(primaryTile2.GroupOrder);
	}
}
