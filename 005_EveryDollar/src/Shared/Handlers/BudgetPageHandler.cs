namespace EveryDollar.Shared.Handlers;

using Android.Content;
using Android.Views;

using EveryDollar.Domains.Budget.Pages;
using EveryDollar.Extensions;

using Java.Lang;

using Microsoft.Maui;
using Microsoft.Maui.Controls.Compatibility.Platform.Android;
using Microsoft.Maui.Handlers;
using Microsoft.Maui.Platform;

using Exception = System.Exception;

/// <summary>A custom handler for the budget page, binding the necessary elements together.</summary>
public class BudgetPageHandler : PageHandler
{
    /// <inheritdoc/>
    protected override ContentViewGroup CreatePlatformView()
    {
        // Because the platform view is handed the page as its layout, the view can reach the
        // page's budget group list while a drag is in progress.
        return new BudgetPagePlatformView(this.Context) { CrossPlatformLayout = this.VirtualView };
    }

    /// <inheritdoc/>
    protected override void ConnectHandler(ContentViewGroup platformView)
    {
        // The drag and touch handling is defined only on the nested view, so any other platform
        // view would never auto-scroll.
        if (platformView is not BudgetPagePlatformView budgetPagePlatformView)
        {
            throw new ArgumentException("The Android platform view must be of type BudgetPagePlatformView");
        }

        base.ConnectHandler(budgetPagePlatformView);
    }

    /// <summary>Acts as a parent to the BudgetPage, facilitating the dragging of budget items.</summary>
    private sealed class BudgetPagePlatformView : ContentViewGroup, View.IOnDragListener, View.IOnLongClickListener, View.IOnTouchListener
    {
        /// <summary>The BudgetPageView.</summary>
        private BudgetPage? BudgetPage => this.CrossPlatformLayout as BudgetPage;

        /// <summary>Constructor for BudgetPagePlatformView.</summary>
        /// <param name="context">The context.</param>
        public BudgetPagePlatformView(Context context)
            : base(context)
        {
            // The override below ignores the listener it is given and always registers this view,
            // so only a null argument is treated differently.
            this.SetOnDragListener(this);
        }

        /// <inheritdoc/>
        public override void SetOnDragListener(View.IOnDragListener? l)
        {
            // A null listener is dropped rather than cleared, which keeps this view receiving drag
            // events.
            if (l != null)
            {
                base.SetOnDragListener(this);
            }
        }

        /// <summary>Event handler to handle drag events.</summary>
        /// <param name="v">The view.</param>
        /// <param name="dragEvent">The drag event.</param>
        public bool OnDrag(View? v, DragEvent? dragEvent)
        {
            switch (dragEvent?.Action)
            {
                // Dragging has started
                case DragAction.Started:
                    // Returning true on Started is what makes Android keep sending Location and
                    // Ended events to this view for the rest of the drag.
                    return true;

                // Dragging has ended
                case DragAction.Ended:
                    // Ended arrives once per drag whether or not the drop succeeded, so scrolling
                    // always stops here.
                    this.StopScrollingBudgetGroupCollection();
                    return true;

                // Still dragging
                case DragAction.Location:
                    // Each Location event recomputes the scroll from the current finger height, so
                    // both speed and direction follow the drag.
                    this.StartScrollingBudgetGroupCollection(dragEvent.GetY());
                    return true;

                // Dragging has entered and exited
                case DragAction.Entered:
                case DragAction.Exited:
                default:
                    return false;
            }
        }

        /// <summary>Event handler, handles when the user moves the scroll point.</summary>
        /// <param name="v">The view.</param>
        /// <param name="e">The motion event.</param>
        public bool OnTouch(View? v, MotionEvent? e)
        {
            if (e is null)
            {
                // A null event goes straight to the base handler, which has no move to track.
                return this.OnTouchEvent(e);
            }

            // Only Move events steer the scrolling, and they are consumed here so the base handler
            // never sees them.
            if (e.Action == MotionEventActions.Move)
            {
                this.StartScrollingBudgetGroupCollection(e.GetY());
                return true;
            }

            return this.OnTouchEvent(e);
        }

        /// <summary>Event handler, handles when the user long presses somewhere on the screen.</summary>
        /// <param name="v">The view.</param>
        public bool OnLongClick(View? v)
        {
            return true;
        }

        /// <summary>Stops the budget group collection from scrolling.</summary>
        private void StopScrollingBudgetGroupCollection()
        {
            // If the layout is not a BudgetPage, nothing happens.
            this.BudgetPage?.BudgetGroupListView.StopScrolling();
        }

        /// <summary>Starts scrolling the budget group collection in a given direction.</summary>
        /// <param name="dragY">The y coordinates for the drag.</param>
        private void StartScrollingBudgetGroupCollection(float dragY)
        {
            double dragScrollVector = this.GetScrollVector(dragY);

            this.BudgetPage?.BudgetGroupListView.StartScrolling(dragScrollVector);
        }
    }
}
