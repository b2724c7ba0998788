using Android.Views;

namespace EveryDollar.Platforms.Android.Helpers;

public static class AndroidSoftInputHelpers
{
    /// <summary>
    /// AdjustResize shrinks the window so content above the keyboard stays in view.
    /// </summary>
    public static void SetSoftInputResize()
    {
        // Does nothing when there is no current activity or window.
        Microsoft.Maui.ApplicationModel.Platform.CurrentActivity?.Window?.SetSoftInputMode(SoftInput.AdjustResize);
    }

    public static void SetSoftInputPan()
    {
        // AdjustPan moves the window instead of resizing it.
        Microsoft.Maui.ApplicationModel.Platform.CurrentActivity?.Window?.SetSoftInputMode(SoftInput.AdjustPan);
    }
}
