/*
 * Finds the Syncfusion list group an item belongs to by walking the list's display items in order
 * and remembering the last group result seen before the item.
 */
using Syncfusion.Maui.ListView;

namespace EveryDollar.Shared.Converters.Syncfusion
{
    /// <summary>
    /// Helper class to determine the group of a listviewitem 
    /// </summary>
    internal class GroupHelper
    {
        public GroupHelper(SfListView sfListView)
        {
            _sfListView = sfListView;
        }

        private readonly SfListView _sfListView;
        public global::Syncfusion.Maui.DataSource.Extensions.GroupResult GetGroup(object? itemData)
        {
            global::Syncfusion.Maui.DataSource.Extensions.GroupResult? currentGroup = null;
            foreach (var item in _sfListView.DataSource.DisplayItems)
            {
                // Items are matched by reference, not by Equals.
                if (item == itemData)
                {
                    break;
                }

                // Non-group entries leave the remembered group unchanged, so the group held when
                // the item is reached is the nearest one before it.
                currentGroup = item as global::Syncfusion.Maui.DataSource.Extensions.GroupResult ?? currentGroup;
            }
            // An item never found returns the last group seen; one before any group returns a new
            // empty GroupResult, never null.
            return currentGroup ?? new global::Syncfusion.Maui.DataSource.Extensions.GroupResult();
        }
    }
}
