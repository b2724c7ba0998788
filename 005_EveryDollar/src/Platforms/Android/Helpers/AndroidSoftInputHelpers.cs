#if ANDROID
using Android.Views;
#endif

namespace EveryDollar.Platforms.Android.Helpers;

public static class AndroidSoftInputHelpers
{
    /// <summary>
    /// AdjustResize shrinks the window so content above the keyboard stays in view.
    /// </summary>
    public static void SetSoftInputResize()
    {
        // Does nothing when there is no current activity or window.
#if ANDROID
        Microsoft.Maui.ApplicationModel.Platform.CurrentActivity?.Window?.SetSoftInputMode(SoftInput.AdjustResize);
#endif
    }

    public static void SetSoftInputPan()
    {
        // AdjustPan moves the window instead of resizing it.
#if ANDROID
        Microsoft.Maui.ApplicationModel.Platform.CurrentActivity?.Window?.SetSoftInputMode(SoftInput.AdjustPan);
#endif
    }
}
