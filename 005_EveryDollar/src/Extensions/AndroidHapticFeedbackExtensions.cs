/*
 * Plays a short haptic tick for coin drag gestures, unless the view has haptic feedback turned
 * off. Both methods make the same choice: SegmentTick on API 34 (UpsideDownCake) and later,
 * VirtualKey on older devices.
 */
using Android.OS;
using Android.Views;
using View = Android.Views.View;

namespace EveryDollar.Extensions;

public static class AndroidHapticFeedbackExtensions
{
        public static void PerformCoinDragStartHapticFeedback(this View view)
        {
            if (view.HapticFeedbackEnabled)
                view.PerformHapticFeedback(Build.VERSION.SdkInt >= BuildVersionCodes.UpsideDownCake
                    ? FeedbackConstants.SegmentTick
                    : FeedbackConstants.VirtualKey);
        }
        
        public static void PerformCoinOverHapticFeedback(this View view)
        {
            if (view.HapticFeedbackEnabled)
                view.PerformHapticFeedback(Build.VERSION.SdkInt >= BuildVersionCodes.UpsideDownCake
                    ? FeedbackConstants.SegmentTick
                    : FeedbackConstants.VirtualKey);
        }
}
