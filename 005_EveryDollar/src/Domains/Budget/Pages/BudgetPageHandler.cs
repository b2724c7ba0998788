/*
 * Supplies the Android handler for BudgetPage, swapping in a native container that listens for
 * drag events over the whole page. While a drag moves, its vertical position becomes a scroll
 * vector that is passed to the BudgetScrollView handler to start scrolling. When the drag ends,
 * scrolling stops. ConnectHandler accepts only this container type.
 */
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using EveryDollar.Domains.Budget.Controls;
using EveryDollar.Extensions;
using Microsoft.Maui;
using Microsoft.Maui.Handlers;
using Microsoft.Maui.Platform;
using Android.App;

namespace EveryDollar.Domains.Budget.Pages
{
    public class BudgetPageHandler : PageHandler
    {
        protected override ContentViewGroup CreatePlatformView()
        {
            // CrossPlatformLayout is set to the virtual page so that the container can later reach
            // BudgetPage and its BudgetScrollView.
            return new BudgetPagePlatformView(Context){
                CrossPlatformLayout = VirtualView
            };
        }

        protected override void ConnectHandler(ContentViewGroup platformView)
        {
            if (platformView is not BudgetPagePlatformView nativeView)
            {
                // Throws if the view is not the BudgetPagePlatformView created above.
                throw new ArgumentException("The Android platform view must be of type BudgetPagePlatformView");
            }

            base.ConnectHandler(nativeView);
        }

        private sealed class BudgetPagePlatformView : ContentViewGroup, View.IOnDragListener, View.IOnLongClickListener, View.IOnTouchListener
        {
            private BudgetPage BudgetPage => CrossPlatformLayout as BudgetPage;

            public BudgetPagePlatformView(Context context) : base(context)
            {
                SetOnDragListener(this);
            }

            /// <summary>
            /// Any non-null listener passed in is replaced by this instance, so the page keeps its
            /// own drag handling. A null argument is ignored and leaves the current listener in
            /// place.
            /// </summary>
            public override void SetOnDragListener(IOnDragListener l)
            {
                if (l != null)
                {
                    base.SetOnDragListener(this);
                }
            }

            public bool OnDrag(View v, DragEvent dragEvent)
            {
                if (dragEvent == null)
                    return false;
                
                switch (dragEvent.Action)
                {
                    // Returning true for Started signs this view up for the later Location and
                    // Ended events of the same drag.
                    case DragAction.Started:
                        return true;
                    case DragAction.Ended:
                        StopScrollingBudgetGroupCollection();
                        return true;
                    // Each Location update sends the current Y to start scrolling again with a
                    // freshly computed vector.
                    case DragAction.Location:
                        StartScrollingBudgetGroupCollection(dragEvent.GetY());
                        return true;
                    default:
                        return false;
                }
            }

            public bool OnTouch(View v, MotionEvent e)
            {
                if (e == null)
                {
                    return OnTouchEvent(e);
                }
                
                // A touch move drives scrolling from the finger's Y in the same way a drag
                // location does, and the event is consumed.
                if (e.Action == MotionEventActions.Move)
                {
                    StartScrollingBudgetGroupCollection(e.GetY());
                    return true;
                }

                return OnTouchEvent(e);
            }

            public bool OnLongClick(View v)
            {
                return true;
            }

            private void StopScrollingBudgetGroupCollection()
            {
                ((BudgetScrollView.BudgetScrollViewHandler)BudgetPage?.BudgetScrollView.Handler)?.StopScrolling();
            }

            /// <summary>
            /// Nothing happens when BudgetPage is null. Otherwise the scroll view's handler must be
            /// a BudgetScrollViewHandler, or the cast throws.
            /// </summary>
            private void StartScrollingBudgetGroupCollection(float dragY)
            {
                double vector = this.GetScrollVector(dragY);
                ((BudgetScrollView.BudgetScrollViewHandler)BudgetPage?.BudgetScrollView.Handler)?.StartScrolling(vector);
            }
        }
    }
}
