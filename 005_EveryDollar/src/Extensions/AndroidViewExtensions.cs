/*
 * Helpers for Android views that compute an auto-scroll speed from a drag position, test whether a
 * screen point falls on a view, and find the activity's root view group. Positions are converted
 * from pixels to density-independent units before being compared with the scroll-area constants,
 * while hit testing stays in raw screen pixels.
 */
using Android.App;
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Graphics;
using View = Android.Views.View;

namespace EveryDollar.Extensions;

public static class AndroidViewExtensions
{
    private const double MaxScrollSpeed = 75;
    private const double AutoScrollTargetAreaTop = 225;
    private const double AutoScrollTargetAreaBottom = 150;

    public static double GetScrollVector(this View view, float dragY)
    {
        // Screen height in density-independent units minus the 150-unit band, so for an 800-unit
        // screen the bottom zone starts at 650.
        var bottomTargetArea = DeviceDisplay.MainDisplayInfo.Height / DeviceDisplay.MainDisplayInfo.Density - AutoScrollTargetAreaBottom;
        Android.Graphics.Rect hitRectangle = new();
        view.GetGlobalVisibleRect(hitRectangle);

        // Adds the drag offset to the view's visible top and converts the total to
        // density-independent units so it can be compared with the constants.
        double viewPositionY = (hitRectangle.Top + dragY) / DeviceDisplay.MainDisplayInfo.Density;
        // At position 112.5 this gives (1 - 0.5) * 75 * -1 = -37.5; at 650 to 725 on an 800-unit
        // screen it gives 75 / 150 * 75 = 37.5; between the zones it gives 0.
        if (viewPositionY < AutoScrollTargetAreaTop)
        {
            // Faster scroll up (towards index 0) when near the top
            return (1 - viewPositionY / AutoScrollTargetAreaTop) * MaxScrollSpeed * -1;
        }
        else if (viewPositionY > bottomTargetArea)
        {
            // Faster scroll down (towards index n) when near the bottom
            return (viewPositionY - bottomTargetArea) / AutoScrollTargetAreaBottom * MaxScrollSpeed;
        }
        return 0;
    }

    public static bool IsPointInsideView(this View view, float x, float y)
    {
        var hitRectangle = GetViewHitRectangle(view);
        // The hit rectangle is in screen pixels, so x and y must be raw screen coordinates, not
        // view-relative ones.
        return hitRectangle.Contains((int)x, (int)y);
    }

    static Microsoft.Maui.Graphics.Rect GetViewHitRectangle(View view)
    {
        var physicalViewPosition = new int[2];
        view.GetLocationOnScreen(physicalViewPosition);
        return new Microsoft.Maui.Graphics.Rect(physicalViewPosition[0], physicalViewPosition[1], view.Width, view.Height);
    }

    public static ViewGroup GetRootView(this View view)
    {
        // Throws a distinct exception when the context is not an Activity, the window is null, or
        // the root view is not a ViewGroup.
        return ((view.Context as Activity ?? throw new AndroidContextNullException())
            .Window ?? throw new AndroidWinodwNullException()).DecorView.RootView as ViewGroup ?? throw new AndroidRootWindowNullException();
    }

    public class AndroidContextNullException : Exception
    {
        public AndroidContextNullException() : base("Android context is null")
        {
        }
    }

    public class AndroidWinodwNullException : Exception
    {
        public AndroidWinodwNullException() : base("Android window is null")
        {
        }
    }

    public class AndroidRootWindowNullException : Exception
    {
        public AndroidRootWindowNullException() : base("Android root window is null")
        {
        }
    }
}
