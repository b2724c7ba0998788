/*
 * Limits drag-and-drop reordering in the budget list to moves inside an item's own group and
 * forwards accepted drops to the list's view model. Drags start on hold. At start, several kinds
 * of item are rejected: footers, items alone in their group, Debt items, and favorite, goal and
 * guidance items. Any drag is also rejected while a coin drag is active. During a drag, the event
 * is marked handled whenever the row touches its group's header or footer. On drop, the move
 * becomes an index distance passed to ReorderBudgetItemAsync, and the coin drawer is told the
 * reorder ended.
 */
namespace EveryDollar.Domains.Budget.Behaviors;

using Controls.BudgetListView;
using EveryDollar.Events;
using Microsoft.Extensions.DependencyInjection;
using Lorrivik.Logging.Core;
using Lorrivik.Logging.Loggers.Mobile;
using global::EveryDollar.Shared.Exceptions;
using Syncfusion.Maui.DataSource.Extensions;
using Syncfusion.Maui.ListView;
using Syncfusion.Maui.ListView.Helpers;
using Transactions.ViewModels;
using ViewModels.Budget;
using ViewModels.Budget.BudgetItemCell;

public class BudgetItemReorderBehavior : Behavior<BudgetListViewOld>
{
    /// <summary>
    /// Resolved from the app's service provider when the behavior is constructed, so the container
    /// must already be built by then.
    /// </summary>
    private readonly ICoinDrawerViewModel coinDrawerViewModel =
        Startup.ServiceProvider.GetRequiredService<ICoinDrawerViewModel>();

    private BudgetListViewOld? listView;

    protected override void OnAttachedTo(BudgetListViewOld bindable)
    {
        this.listView = bindable;
        this.listView.ItemDragging += this.OnItemDragging;
        this.listView.DragStartMode = DragStartMode.OnHold;

        //Autoscroller Settings
        this.listView.AutoScroller.AllowOutsideScroll = false;
        this.listView.AutoScroller.ScrollMargin = 0;

        base.OnAttachedTo(bindable);
    }

    protected override void OnDetachingFrom(BudgetListViewOld bindable)
    {
        this.listView!.ItemDragging -= this.OnItemDragging;
        this.listView = null;
        base.OnDetachingFrom(bindable);
    }

    /// <summary>
    /// Runs for every drag phase and ignores data items that are not budget item cell view models.
    /// Because this method is async void, exceptions from any phase are caught and logged here;
    /// that includes the missing-group exception from GetGroup.
    /// </summary>
    private async void OnItemDragging(object? sender, ItemDraggingEventArgs e)
    {
        try
        {
            if (e.DataItem is not IBudgetItemCellViewModel viewModel)
            {
                return;
            }

            var currentGroup = this.GetGroup(viewModel)!;

            if (e.Action == DragAction.Start)
            {
                this.OnDragStart(viewModel, currentGroup, e);
            }

            else if (e.Action == DragAction.Dragging)
            {
                this.OnDragging(currentGroup, e);
            }

            else if (e.Action == DragAction.Drop)
            {
                // The finally tells the coin drawer the reorder ended even when the drop is
                // rejected, logged as an error, or throws.
                try
                {
                    await this.OnDropAsync(viewModel, e);
                }
                finally
                {
                    this.coinDrawerViewModel.BudgetItemReorderEnded();
                }
            }
        }
        catch (Exception exception)
        {
            exception.LogException();
        }
    }

    /// <summary>
    /// Walks the flattened display list in order, remembering the last group header seen, and stops
    /// at the item. Example: for display items [GroupA, x, GroupB, y], y yields GroupB. It throws
    /// BudgetItemGroupNotFoundException when no group header comes before the item.
    /// </summary>
    private GroupResult GetGroup(IBudgetItemCellViewModel itemData)
    {
        GroupResult? groupData = null;
        foreach (var item in this.listView!.DataSource!.DisplayItems)
        {
            if (item is GroupResult group)
            {
                groupData = group;
            }

            if (item == itemData)
            {
                break;
            }
        }

        return groupData ?? throw new BudgetItemGroupNotFoundException();
    }

    private void OnDragStart(
        IBudgetItemCellViewModel dragItem,
        GroupResult currentGroup,
        ItemDraggingEventArgs e)
    {
        var isFooter = dragItem is BudgetItemFooterViewModelBase;
        // A group count of 2 is treated as a lone item plus the group's footer row, which leaves
        // nothing to reorder against.
        var isSoloItemOnPage = currentGroup.Count == 2;
        var isDebt = dragItem.GroupName == "Debt";
        var isFavoriteItem = dragItem is FavoriteBudgetItemCellViewModel;
        var isGoalItem = dragItem is GoalBudgetItemCellViewModel;
        var isGuidanceItem = dragItem is GuidanceBudgetItemCellViewModel;

        if (isFooter || isSoloItemOnPage || isDebt || isFavoriteItem || isGoalItem || isGuidanceItem || this.coinDrawerViewModel.IsCoinDragActive)
        {
            // Cancelling here returns before BudgetItemReorderStarted, so a rejected drag never
            // marks a reorder as in progress.
            e.Cancel = true;

            return;
        }

        // Tells the coin drawer a reorder is in progress; BudgetItemReorderEnded is called once
        // the drop has been handled, whatever its outcome.
        this.coinDrawerViewModel.BudgetItemReorderStarted();
     }

    private void OnDragging(GroupResult currentGroup, ItemDraggingEventArgs e)
    {
        // Finds the row views for the dragged item's group header and footer by matching each
        // visible ListViewItem's binding context. Either one stays null when no visible row is
        // bound to it.
        var visualContainer = this.listView!.GetVisualContainer();
        var groupIndex = this.listView!.DataSource!.Groups.IndexOf(currentGroup);
        var footerItem = this.listView!.DataSource.Groups[groupIndex].Items.OfType<BudgetItemFooterViewModelBase>()
            .FirstOrDefault();

        ListViewItem? groupHeader = null;
        ListViewItem? groupFooter = null;
        // Read once here and subtracted from row positions in IsItemTouchingGroupBoundary.
        var scrollOffsetY = this.listView!.GetScrollView()!.ScrollY;

        foreach (var child in visualContainer.Children)
        {
            if (child is not ListViewItem listViewItem)
            {
                continue;
            }

            if (listViewItem.BindingContext is null)
            {
                continue;
            }

            if (listViewItem.BindingContext.Equals(currentGroup))
            {
                groupHeader = listViewItem;
            }

            if (footerItem is not null && listViewItem.BindingContext.Equals(footerItem))
            {
                groupFooter = listViewItem;
            }
        }

        if (this.IsItemTouchingGroupBoundary(groupHeader, groupFooter, e, scrollOffsetY))
        {
            e.Handled = true;
        }
    }

    /// <summary>
    /// Compares the dragged row's top edge with the header's bottom edge and with a line above the
    /// footer. Example: a header at Y 100, height 40, with scroll 60 gives a limit of 80, so a top
    /// at 75 touches it. A footer at Y 500, height 60, with scroll 60 gives 500 - 60 - 40 = 400, so
    /// a top at 410 touches it.
    /// </summary>
    private bool IsItemTouchingGroupBoundary(VisualElement? groupHeader, VisualElement? groupFooter,
        ItemDraggingEventArgs draggedItem, double listViewScrollY)
    {
        var draggedItemTop = draggedItem.Bounds.Y;

        bool isHeader = false, isFooter = false;
        if (groupHeader is not null)
        {
            var footerTop = groupHeader.Y - listViewScrollY + groupHeader.Height;
            isHeader = draggedItemTop <= footerTop;
        }

        if (groupFooter is not null)
        {
            // Dividing footer height by an arbitrary value, because the draggedItems origin point is its top row, rather than its 
            // top left corner.
            var footerTop = groupFooter.Y - listViewScrollY - groupFooter.Height / 1.5;
            isFooter = draggedItemTop >= footerTop;
        }

        return isHeader | isFooter;
    }

    private async Task OnDropAsync(
        IBudgetItemCellViewModel dragItem,
        ItemDraggingEventArgs e)
    {
        // Without the expected view model, the drop is logged with the actual binding context type
        // and abandoned, leaving the order unchanged.
        if (this.listView!.BindingContext is not BudgetItemsRefreshViewModelOld refreshViewModel)
        {
            new BudgetItemReorderListViewBindingContextInvalid
            {
                BindingContextType = this.listView.BindingContext?.GetType().ToString()
            }.LogError();

            return;
        }

        // Collects the dragged item's group in SortOrder order to check the move stays inside it.
        // Example: with four items at indexes 0 to 3 and the dragged item at 1, a move from list
        // index 5 to 7 gives distance 2 and new index 3, which is accepted. A move from 5 to 3
        // gives new index -1 and is cancelled.
        var visibleBudgetItemViewModels = refreshViewModel.BudgetItemViewModels
            .GroupBy(x => x.GroupName)
            .Where(x => x.Key == dragItem.GroupName)
            .SelectMany(x => x)
            .OrderBy(x => x.SortOrder)
            .ToList();

        var dragItemIndex = visibleBudgetItemViewModels.IndexOf(dragItem);

        var dragDistance = e.NewIndex - e.OldIndex;

        var newDragItemIndex = dragItemIndex + dragDistance;

        if (newDragItemIndex < 0 || newDragItemIndex >= visibleBudgetItemViewModels.Count)
        {
            e.Cancel = true;
            return;
        }

        // The view model receives the signed distance, not the computed index.
        await refreshViewModel.ReorderBudgetItemAsync(dragItem, dragDistance, CancellationToken.None);
    }
}
