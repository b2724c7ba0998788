/*
 * Android handler that lets a keyboard bar receive taps outside the normal touch routing. A static
 * field holds the one handler whose platform view most recently became visible.
 * ShouldIntereceptTouch takes a motion event, and if the event lands inside that view it
 * dispatches the event there and returns true. The platform view passes every touch to a
 * GestureDetector; on a single tap it looks among the bar's descendants for one under the finger
 * that has a tap recognizer, and falls back to the bar itself. Visibility changes and
 * disconnecting set or clear the static handler.
 */
using System.Collections;
using Android.Content;
using Android.Views;
using EveryDollar.Extensions;
using EveryDollar.Shared.Controls.KeyboardBar;
using EveryDollar.Shared.Extensions;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Handlers;
using Microsoft.Maui.Platform;

namespace EveryDollar.Shared.Handlers;

public class KeyboardBarViewHandler : LayoutHandler
{
    /// <summary>
    /// Only one handler is held at a time: the last bar to become visible takes the slot, and a
    /// different bar that hides or disconnects leaves it alone.
    /// </summary>
    private static KeyboardBarViewHandler? activeKeyboardBarViewHandler;

    public static bool ShouldIntereceptTouch(MotionEvent motionEvent)
    {
        if (activeKeyboardBarViewHandler == null)
            return false;

        try
        {
            // RawX and RawY are screen coordinates, so the hit test gets absolute positions
            // whichever view first received the event.
            if (activeKeyboardBarViewHandler.PlatformView.IsPointInsideView(motionEvent.RawX, motionEvent.RawY) is false)
                return false;
        }
        catch (Exception)
        {
            // The platform instances reference has been cleared up,
            // This view is still referenced and trying to recieve touches.   
            activeKeyboardBarViewHandler = null;
            return false;
        }

        // Returning true after dispatching tells the caller that the bar consumed the event.
        activeKeyboardBarViewHandler.PlatformView.DispatchTouchEvent(motionEvent);
        return true;
    }

    protected override LayoutViewGroup CreatePlatformView()
    {
        if (VirtualView is null)
        {
            throw new InvalidOperationException($"{nameof(VirtualView)} must be set to create a LayoutViewGroup");
        }

        var I = new KeyboardPlatformView(Context, this)
        {
            CrossPlatformLayout = VirtualView
        };

        // Turning off child clipping lets the bar's children draw outside its bounds.
        I.SetClipChildren(false);
        return I;
    }

    protected override void ConnectHandler(LayoutViewGroup platformView)
    {
        if (PlatformView is not KeyboardPlatformView)
        {
            throw new ArgumentException($"The Android platform view must be of type {nameof(KeyboardPlatformView)}");
        }

        base.ConnectHandler(platformView);
    }

    protected override void DisconnectHandler(LayoutViewGroup platformView)
    {
        base.DisconnectHandler(platformView);

        // The static reference is cleared only if it still points here, so disconnecting an
        // inactive bar does not disable the active one.
        if (activeKeyboardBarViewHandler == this)
            activeKeyboardBarViewHandler = null;
    }

    /// <summary>
    /// Sends all touches through a GestureDetector and implements its listener; only OnSingleTapUp
    /// does any work, and the other callbacks do nothing.
    /// </summary>
    private sealed class KeyboardPlatformView : LayoutViewGroup, GestureDetector.IOnGestureListener
    {
        private readonly KeyboardBarViewHandler handler;
        private readonly GestureDetector gestureDetector;

        public KeyboardPlatformView(Context context, KeyboardBarViewHandler handler) : base(context)
        {
            this.handler = handler;
            gestureDetector = new GestureDetector(context, this);
        }

        public override bool OnTouchEvent(MotionEvent? e)
        {
            // Every touch goes through the detector, including touches dispatched by
            // ShouldIntereceptTouch, and the detector calls OnSingleTapUp when a tap completes.
            return gestureDetector.OnTouchEvent(e);
        }

        /// <summary>
        /// Yields depth first: a nested layout's descendants come before the layout itself, and a
        /// ContentView is replaced by its Content, so the wrapper itself is never yielded. For
        /// example, children [A, Grid[B, C]] yield A, B, C, Grid.
        /// </summary>
        private static IEnumerable<IView> GetAllDescendants(Layout parent)
        {
            foreach (var child in parent.Children)
            {
                IView workingChild = child;

                if (child is ContentView contentView)
                {
                    workingChild = contentView.Content;
                }

                if (workingChild is Layout childLayout)
                {
                    foreach (var view in GetAllDescendants(childLayout))
                        yield return view;
                }

                yield return workingChild;
            }
        }

        protected override void OnVisibilityChanged(Android.Views.View? changedView, ViewStates visibility)
        {
            base.OnVisibilityChanged(changedView, visibility);

            // Becoming visible takes the static slot; becoming hidden or gone releases it only
            // when this bar holds it.
            if (visibility == ViewStates.Visible)
            {
                activeKeyboardBarViewHandler = handler;
            }
            else if (activeKeyboardBarViewHandler == handler)
            {
                activeKeyboardBarViewHandler = null;
            }
        }

        public bool OnDown(MotionEvent e)
        {
            return false;
        }

        public bool OnFling(MotionEvent e1, MotionEvent e2, float velocityX, float velocityY)
        {
            return false;
        }

        public void OnLongPress(MotionEvent e)
        {
        }

        public bool OnScroll(MotionEvent e1, MotionEvent e2, float distanceX, float distanceY)
        {
            return false;
        }

        public void OnShowPress(MotionEvent e)
        {
        }

        public bool OnSingleTapUp(MotionEvent e)
        {
            // The cast throws if the virtual view is not a KeyboardBarView.
            var view = (KeyboardBarView)handler.VirtualView;

            foreach (var descendant in GetAllDescendants(view))
            {
                if (descendant is not Microsoft.Maui.Controls.View child) continue;

                // A descendant that has no Android platform view yet cannot be hit-tested, so it
                // is skipped.
                if (descendant.Handler?.PlatformView is not Android.Views.View platformView) continue;

                // The first descendant under the finger with a tap recognizer takes the tap.
                // Because nested children come before their layout, the innermost match wins over
                // its container.
                if (platformView.IsPointInsideView(e.RawX, e.RawY) && child.SendTapped())
                    return true;
            }
      
            // If no descendant took the tap, it goes to the bar's own tap recognizer; the result
            // is false if the bar has none.
            return view.SendTapped();
        }
    }
}
