/*
 * Gives a budget item cell an Android platform view that acts as a drop target for dragged coins.
 * It accepts each drag when it starts so it keeps receiving events for it. It raises entered and
 * exited events on the cell, with haptic feedback on entry. On drop it builds the event arguments
 * from the shared drag-drop service, where the dragged coin registered its transaction, and raises
 * Dropped on the cell.
 */
using Android.Content;
using Android.Views;
using EveryDollar.Domains.Budget.Templates.BudgetItemCell;
using EveryDollar.Extensions;
using EveryDollar.Platforms.Android;
using EveryDollar.Shared.Controls.DragAndDrop;
using Microsoft.Maui.Handlers;
using Microsoft.Maui.Platform;
using View = Android.Views.View;

namespace EveryDollar.Shared.Handlers;

public class DroppableBudgetItemCellDragAndDropHandler : LayoutHandler
{
    protected override LayoutViewGroup CreatePlatformView()
    {
        return new DroppableBudgetItemCellPlatformView(Context)
        {
            CrossPlatformLayout = VirtualView,
        };
    }

    protected override void ConnectHandler(LayoutViewGroup platformView)
    {
        if (PlatformView is not DroppableBudgetItemCellPlatformView droppableDragAndDropPlatformView)
        {
            // Throws unless the custom drop-target view was created, since it holds the drag
            // handling.
            throw new ArgumentException("The Android platform view must be of type DroppableBudgetItemCellPlatformView");
        }

        base.ConnectHandler(droppableDragAndDropPlatformView);
    }

    private sealed class DroppableBudgetItemCellPlatformView : LayoutViewGroup, View.IOnDragListener
    {
        private DroppableBudgetItemCell DroppableBudgetItem => CrossPlatformLayout as DroppableBudgetItemCell;

        public DroppableBudgetItemCellPlatformView(Context context)
            : base(context)
        {
            SetOnDragListener(this);
        }

        /// <summary>
        /// Any non-null listener is replaced by this view and null is ignored, so the drop handling
        /// can't be swapped out or removed.
        /// </summary>
        public override void SetOnDragListener(View.IOnDragListener l)
        {
            if (l is not null)
            {
                base.SetOnDragListener(this);
            }
        }

        public bool OnDrag(View v, DragEvent dragEvent)
        {
            if (DroppableBudgetItem is null || dragEvent is null)
            {
                return false;
            }

            switch (dragEvent.Action)
            {
                case DragAction.Started:
                    // Accepting Started is required for this view to receive Entered, Exited and
                    // Drop for the drag.
                    return true;
                case DragAction.Entered:

                    // Skips the vibration while the list is auto-scrolling; the Entered event is
                    // raised either way.
                    if (!DroppableBudgetItem.IsAutoScrolling())
                    {
                        this.PerformCoinOverHapticFeedback();
                    }

                    DroppableBudgetItem.SendDragEntered();
                    return true;
                case DragAction.Exited:
                    DroppableBudgetItem.SendDragExited();
                    return true;
                case DragAction.Drop:
                    // The arguments come from the transaction the dragged coin registered when its
                    // drag started.
                    var transactionDragAndDropEventArgs = MainActivity.DragDropService.BuildDropEvent();

                    DroppableBudgetItem.SendDropped(transactionDragAndDropEventArgs);

                    return true;
                default:
                    // Other actions such as Location and Ended are not handled by the cell.
                    return false;
            }
        }
    }
}
