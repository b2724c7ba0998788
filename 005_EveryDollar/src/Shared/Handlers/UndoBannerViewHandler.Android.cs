/*
 * Android handler that lets the undo banner receive taps through a static interception hook. The
 * handler whose platform view most recently became visible is held in a static field.
 * ShouldIntereceptTouch dispatches a motion event to that view when the banner's virtual view is
 * visible and the event falls inside the view. Touches go to a GestureDetector, and a completed
 * single tap is offered first to the innermost tappable child under the finger in the banner's
 * content grid, then to the banner itself.
 */
using Android.Content;
using Android.Views;
using EveryDollar.Domains.Budget.Views.Budget;
using EveryDollar.Extensions;
using EveryDollar.Shared.Extensions;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Handlers;
using Microsoft.Maui.Platform;

namespace EveryDollar.Shared.Handlers;

public class UndoBannerViewHandler : ContentViewHandler
{
    /// <summary>
    /// Throws if the virtual view is not an UndoBannerView.
    /// </summary>
    private UndoBannerView View => (UndoBannerView)VirtualView;
    /// <summary>
    /// Set when a banner becomes visible; cleared on hide or disconnect only if it still refers to
    /// that same handler.
    /// </summary>
    private static UndoBannerViewHandler? activeUndoBannerHandler;

    public static bool ShouldIntereceptTouch(MotionEvent motionEvent)
    {
        // Both the static slot and the MAUI IsVisible flag must allow the interception, so a
        // hidden banner never consumes touches.
        if (activeUndoBannerHandler == null || !activeUndoBannerHandler.View.IsVisible)
            return false;

        // Raw screen coordinates are used here, the same as in the child hit test below.
        if (activeUndoBannerHandler.PlatformView.IsPointInsideView(motionEvent.RawX, motionEvent.RawY) is false)
            return false;

        // Returning true tells the caller that the banner consumed the event.
        activeUndoBannerHandler.PlatformView.DispatchTouchEvent(motionEvent);
        return true;
    }

    protected override ContentViewGroup CreatePlatformView()
    {
        var I = new UndoBannerPlatformView(Context, this)
        {
            CrossPlatformLayout = VirtualView
        };

        // Turning off child clipping lets the banner's children draw outside its bounds.
        I.SetClipChildren(false);
        return I;
    }

    protected override void ConnectHandler(ContentViewGroup platformView)
    {
        if (PlatformView is not UndoBannerPlatformView)
        {
            throw new ArgumentException($"The Android platform view must be of type {nameof(UndoBannerPlatformView)}");
        }

        base.ConnectHandler(platformView);
    }

    protected override void DisconnectHandler(ContentViewGroup platformView)
    {
        base.DisconnectHandler(platformView);

        // This guard keeps a different banner that is still visible registered.
        if (activeUndoBannerHandler == this)
            activeUndoBannerHandler = null;
    }

    private sealed class UndoBannerPlatformView : ContentViewGroup, GestureDetector.IOnGestureListener
    {
        private readonly UndoBannerViewHandler viewHandler;
        private readonly GestureDetector gestureDetector;

        public UndoBannerPlatformView(Context context, UndoBannerViewHandler viewHandler) : base(context)
        {
            this.viewHandler = viewHandler;
            gestureDetector = new GestureDetector(context, this);
        }

        public override bool OnTouchEvent(MotionEvent? e)
        {
            // Every touch goes to the detector, which calls OnSingleTapUp once a tap completes.
            return gestureDetector.OnTouchEvent(e);
        }

        /// <summary>
        /// Only a completed tap is acted on; the other listener callbacks do nothing and report
        /// false.
        /// </summary>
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
            var view = (UndoBannerView)viewHandler.VirtualView;

            // The banner's Content must be a Grid, or this cast throws.
            foreach (var descendant in GetAllDescendants((Grid)view.Content))
            {
                if (descendant is not Microsoft.Maui.Controls.View child) continue;

                if (descendant.Handler?.PlatformView is not Android.Views.View platformView) continue;

                // Descendants come deepest first, so the innermost tappable view under the finger
                // takes the tap.
                if (platformView.IsPointInsideView(e.RawX, e.RawY) && child.SendTapped())
                    return true;
            }

            // If no child took the tap, it goes to the banner's own tap recognizer; the result is
            // false if the banner has none.
            return view.SendTapped();
        }

        protected override void OnVisibilityChanged(Android.Views.View? changedView, ViewStates visibility)
        {
            base.OnVisibilityChanged(changedView, visibility);

            // A banner that becomes visible takes the static slot; a banner that hides releases it
            // only if it holds it.
            if (visibility == ViewStates.Visible)
            {
                activeUndoBannerHandler = viewHandler;
            }
            else if (activeUndoBannerHandler == viewHandler)
            {
                activeUndoBannerHandler = null;
            }
        }

        /// <summary>
        /// Yields depth first: a layout's descendants come before the layout itself, and each
        /// ContentView is replaced by its Content. For example, children [A, Grid[B]] yield A, B,
        /// Grid.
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
    }
}
