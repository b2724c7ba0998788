/*
 * Subclasses the Syncfusion list view's item generator and list view item. Both overrides defer
 * wholly to the base behaviour: one returns the base-created item and the other passes added
 * children to the base.
 */
using Microsoft.Maui.Controls;
using Syncfusion.Maui.ListView;

namespace EveryDollar.Domains.Budget.Templates.BudgetItemCell;

public class SyncfusionPatchedItemGenerator : ItemsGenerator
{
	public SyncfusionPatchedItemGenerator(SfListView listView) : base(listView)
	{
	}

	protected override ListViewItem OnCreateListViewItem(int itemIndex, ItemType type, object? data = null)
	{
		var listViewItem = base.OnCreateListViewItem(itemIndex, type, data);

		return listViewItem;
	}
}

public class SyncfusionPatchedListViewItem : ListViewItem
{
    protected override void OnChildAdded(Element child)
    {
        base.OnChildAdded(child);
    }
}
