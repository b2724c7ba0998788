/*
 * Gives a bordered coin view an Android platform view that starts a native drag when the user
 * long-presses it or swipes upward more than 15 px, and forwards plain taps to its tap gesture
 * commands. When the drag begins, the coin's transaction is registered with the shared drag-drop
 * service, haptic feedback fires, DragStarting is raised and the coin is hidden. When the drag
 * ends, DropCompleted is raised, the transaction is deregistered and the coin is shown again. A
 * custom shadow builder draws the dragged image 20% larger, centred under the finger.
 */
using Android.Content;
using Android.Graphics;
using Android.Views;
using EveryDollar.Common.Helpers;
using EveryDollar.Domains.Transactions.ViewModels;
using EveryDollar.Extensions;
using EveryDollar.Platforms.Android;
using EveryDollar.Shared.Controls.DragAndDrop;
using Microsoft.Maui.Handlers;
using Microsoft.Maui.Platform;
using Exception = System.Exception;
using Point = Android.Graphics.Point;
using View = Android.Views.View;

namespace EveryDollar.Shared.Handlers;

public class DraggableCoinHandler : BorderHandler
{
    protected override ContentViewGroup CreatePlatformView()
    {
        return new DraggableCoinPlatformView(Context)
        {
            CrossPlatformLayout = VirtualView,
        };
    }

    protected override void ConnectHandler(ContentViewGroup platformView)
    {
        // Throws unless CreatePlatformView produced the custom view, which holds all drag and
        // touch handling.
        if (PlatformView is not DraggableCoinPlatformView drawerCoinPlatformView)
        {
            throw new ArgumentException("The Android platform view must be of type DraggableCoinPlatformView");
        }

        base.ConnectHandler(drawerCoinPlatformView);
    }

    private sealed class DraggableCoinPlatformView : ContentViewGroup, View.IOnDragListener, View.IOnClickListener, View.IOnLongClickListener,
        View.IOnTouchListener
    {
        private EveryDollar.Shared.Controls.DragAndDrop.DraggableCoin DraggableCoin =>
            CrossPlatformLayout as EveryDollar.Shared.Controls.DragAndDrop.DraggableCoin;

        /// <summary>
        /// Upward finger travel, in raw screen pixels, needed before a move starts a drag.
        /// </summary>
        private const float MotionDistanceToRegisterSwipe = 15;

        /// <summary>
        /// True only from StartCoinDrag until the Ended event, so this coin ignores drags started
        /// by other views.
        /// </summary>
        private bool isDragInProgress;

        private float upY;
        private float downY;
        private float moveY;

        public DraggableCoinPlatformView(Context context)
            : base(context)
        {
            // The view listens to its own events, so every gesture on the coin is handled by the
            // methods below.
            SetOnDragListener(this);
            SetOnClickListener(this);
            SetOnLongClickListener(this);
            SetOnTouchListener(this);
        }

        /// <summary>
        /// Any non-null listener is replaced by this view and null is ignored, so the coin's own
        /// handling can't be swapped out or cleared; the two setters below follow the same rule.
        /// </summary>
        public override void SetOnDragListener(View.IOnDragListener? l)
        {
            if (l is not null)
            {
                base.SetOnDragListener(this);
            }
        }

        public override void SetOnLongClickListener(View.IOnLongClickListener? l)
        {
            if (l is not null)
            {
                base.SetOnLongClickListener(this);
            }
        }

        public override void SetOnTouchListener(View.IOnTouchListener? l)
        {
            if (l is not null)
            {
                base.SetOnTouchListener(this);
            }
        }

        /// <summary>
        /// Every view with a drag listener receives Started for any drag in the window. Returning
        /// false there when this coin didn't start the drag stops further events for it.
        /// </summary>
        public bool OnDrag(View? v, DragEvent? dragEvent)
        {
            if (dragEvent is null || DraggableCoin is null)
            {
                return false;
            }

            var transaction = DraggableCoin.Transaction;

            var transactionDragAndDropEventArgs = new TransactionDragAndDropEventArgs(transaction);

            switch (dragEvent.Action)
            {
                case DragAction.Started:
                    if (!isDragInProgress)
                    {
                        return false;
                    }

                    // Registered before DragStarting is raised, so drop targets can build their
                    // drop event from the service while the drag runs.
                    MainActivity.DragDropService.RegisterDraggingTransaction(transaction);
                    this.PerformCoinDragStartHapticFeedback();
                    DraggableCoin.SendDragStarting(transactionDragAndDropEventArgs);
                    // Hides the original coin so only the drag shadow is seen moving.
                    DraggableCoin.IsVisible = false;
                    return true;
                case DragAction.Ended:
                    // Ended arrives whether or not a drop succeeded, so the coin is shown again
                    // here in both cases.
                    isDragInProgress = false;

                    DraggableCoin.SendDropCompleted(transactionDragAndDropEventArgs);

                    MainActivity.DragDropService.DeregisterDraggingTransaction();

                    DraggableCoin.IsVisible = true;

                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// A long press starts a drag. Clearing the saved Y values keeps a later move in the same
        /// gesture from starting a second drag.
        /// </summary>
        public bool OnLongClick(View? v)
        {
            ResetYCoordinates();
            return StartCoinDrag();
        }

        /// <summary>
        /// Down records the starting Y, and Move starts a drag once the finger has risen more than
        /// 15 px, for example from 800 to 780.
        /// </summary>
        public bool OnTouch(View? v, MotionEvent motionEvent)
        {
            if (motionEvent is null || DraggableCoin is null)
            {
                return false;
            }

            switch (motionEvent.Action)
            {
                case MotionEventActions.Down:
                    downY = motionEvent.RawY;
                    break;
                case MotionEventActions.Move:
                    moveY = motionEvent.RawY;
                    if (downY - moveY > MotionDistanceToRegisterSwipe)
                    {
                        // Resetting downY to 0 makes the difference negative for the rest of the
                        // gesture, so one swipe starts at most one drag.
                        ResetYCoordinates();
                        StartCoinDrag();
                    }
                    // Moves are consumed here and never reach base touch handling.
                    return true;
                case MotionEventActions.Up:
                    upY = motionEvent.RawY;
                    // A release within 15 px of the start clears the saved positions; base
                    // handling below can still report it as a click.
                    if (downY - upY < MotionDistanceToRegisterSwipe)
                    {
                        ResetYCoordinates();
                        break;
                    }
                    break;
                default:
                    // Other actions, and Down and Up after the switch, go to the view's own touch
                    // handling, which detects clicks and long presses.
                    return base.OnTouchEvent(motionEvent);
            }

            return base.OnTouchEvent(motionEvent);
        }

        private void ResetYCoordinates()
        {
            downY = 0;
            moveY = 0;
            upY = 0;
        }

        /// <summary>
        /// Returns false without starting when the coin disallows dragging; with no coin attached,
        /// the drag proceeds.
        /// </summary>
        private bool StartCoinDrag()
        {
            if (DraggableCoin is { IsDragAllowed: false })
            {
                return false;
            }

            var shadowBuilder = new CustomShadowBuilder(this);

            // Set before starting so that OnDrag accepts the Started event for this drag.
            isDragInProgress = true;

            // Passes no clip data, this view as local state, and no flags.
            return StartDragAndDrop(null, shadowBuilder, this, 0);
        }

        public void OnClick(View v)
        {
            if (DraggableCoin is null)
            {
                return;
            }

            // We cannot fire the gesture recognizers from the dragable coin
            // on the native level because gesture recognizers are pre-fixed
            // properties of the xplat Border view, hence this message
            // doesn't correctly fire.
            foreach (var gestureRecognizer in DraggableCoin.GestureRecognizers)
            {
                if (gestureRecognizer is TapGestureRecognizer tapGestureRecognizer)
                {
                    // Only the Command runs, with its CommandParameter; recognizers without a
                    // command do nothing.
                    tapGestureRecognizer.Command?.Execute(tapGestureRecognizer.CommandParameter);
                }
            }
        }

        private class CustomShadowBuilder : DragShadowBuilder
        {
            public CustomShadowBuilder(View? view)
                : base(view)
            {
            }

            /// <summary>
            /// Grows the default size and moves the touch point to the centre: a 100 by 100 px coin
            /// gives a 120 by 120 shadow touched at (60, 60).
            /// </summary>
            public override void OnProvideShadowMetrics(Point? outShadowSize, Point? outShadowTouchPoint)
            {
                base.OnProvideShadowMetrics(outShadowSize, outShadowTouchPoint);

                if (outShadowSize  is not null && outShadowTouchPoint is not null)
                {
                    // Make shadow 20% larger than original
                    int increaseX = (int)(outShadowSize.X * 0.2);
                    int increaseY = (int)(outShadowSize.X * 0.2);

                    outShadowSize.X += increaseX;
                    outShadowSize.Y += increaseY;

                    outShadowTouchPoint.X = outShadowSize.X / 2;
                    outShadowTouchPoint.Y = outShadowSize.Y / 2;
                }
            }

            public override void OnDrawShadow(Canvas canvas)
            {
                // Scales the drawing by the same 20% so the coin fills the enlarged shadow.
                canvas.Scale(1.2f, 1.2f);

                base.OnDrawShadow(canvas);
            }
        }
    }
}
