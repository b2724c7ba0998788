// Stand-in for Syncfusion.Maui.ListView's ItemsGenerator, ListViewItem, scroll view and visual
// container (not served): one row of the list, made by the generator from the list's templates.
using Syncfusion.Maui.Core.Internals;

namespace Syncfusion.Maui.ListView
{
    public class ItemsGenerator
    {
        public ItemsGenerator(SfListView listView) => ListView = listView;

        protected SfListView ListView { get; }

        internal ListViewItem CreateItem(int itemIndex, ItemType type, object? data) => OnCreateListViewItem(itemIndex, type, data);

        /// <summary>Makes the row for a display item from the list's template of its kind.</summary>
        protected virtual ListViewItem OnCreateListViewItem(int itemIndex, ItemType type, object? data = null)
        {
            var row = new ListViewItem { ItemType = type, DataItem = data, Padding = ListView.ItemSpacing };
            if (data is not null)
            {
                row.BindingContext = data;
            }

            var content = ListView.CreateContent(type, data);
            // Only an end template is offered, added as the right items of a MAUI SwipeView.
            // Syncfusion's list also has a start template for swipes the other way.
            if (type == ItemType.Record && ListView.AllowSwiping && ListView.EndSwipeTemplate is { } swipeTemplate && content is not null)
            {
                var swipe = new SwipeView { Content = content, Threshold = ListView.SwipeOffset };
                swipe.RightItems.Add(new SwipeItemView { Content = swipeTemplate.CreateContent() as View, WidthRequest = ListView.SwipeOffset });
                swipe.SwipeStarted += (_, e) =>
                {
                    // Cancelling closes the SwipeView after MAUI has already begun the swipe,
                    // rather than keeping it from opening.
                    if (!ListView.OnSwipeStarting(row, e.SwipeDirection))
                    {
                        swipe.Close(false);
                    }
                };
                content = swipe;
            }

            row.Content = content;
            // Height and DynamicHeight both leave the row's size to MAUI's layout, so both act as
            // DynamicHeight.
            if (ListView.AutoFitMode == AutoFitMode.None)
            {
                if (ListView.Orientation == ItemsLayoutOrientation.Horizontal)
                {
                    row.WidthRequest = ListView.ItemSize;
                }
                else
                {
                    row.HeightRequest = ListView.ItemSize;
                }
            }

            var tap = new TapGestureRecognizer();
            tap.Tapped += (_, _) => row.OnTap(new TapEventArgs());
            row.GestureRecognizers.Add(tap);
            if (type == ItemType.Record && ListView.DragStartMode != DragStartMode.None)
            {
                var drag = new DragGestureRecognizer();
                drag.DragStarting += (_, e) => e.Cancel = !ListView.OnDragged(row, DragAction.Start);
                row.GestureRecognizers.Add(drag);
                var drop = new DropGestureRecognizer();
                drop.DragOver += (_, _) => ListView.OnDragged(row, DragAction.Dragging);
                drop.Drop += (_, _) => ListView.OnDragged(row, DragAction.Drop);
                row.GestureRecognizers.Add(drop);
            }

            return row;
        }
    }

    public class ListViewItem : ContentView
    {
        public ItemType ItemType { get; internal set; }

        public object? DataItem { get; internal set; }

        private SfListView? ListView
        {
            get
            {
                var parent = Parent;
                while (parent is not null and not SfListView)
                {
                    parent = parent.Parent;
                }

                return parent as SfListView;
            }
        }

        public void OnTap(TapEventArgs e) => ListView?.OnItemTapped(this);

        // The project selects by tap only, so a double tap, a long press or a touch selects nothing.
        public void OnDoubleTap(TapEventArgs e)
        {
        }

        public void OnLongPress(LongPressEventArgs e)
        {
        }

        public void OnTouch(Syncfusion.Maui.Core.Internals.PointerEventArgs e)
        {
        }
    }

    /// <summary>The scroll view of the list.</summary>
    public class ListViewScrollView : ScrollView
    {
    }

    /// <summary>The layout that holds the list's rows.</summary>
    public class VisualContainer : StackLayout
    {
        /// <summary>
        /// Every row is a child here, so nothing is virtualized. Syncfusion's list makes views only
        /// for the visible rows.
        /// </summary>
        public VisualContainer() => Spacing = 0;
    }
}

namespace Syncfusion.Maui.ListView.Helpers
{
    public static class SfListViewHelper
    {
        public static ListViewScrollView GetScrollView(this SfListView listView) => listView.ScrollView;

        public static VisualContainer GetVisualContainer(this SfListView listView) => listView.VisualContainer;
    }
}
