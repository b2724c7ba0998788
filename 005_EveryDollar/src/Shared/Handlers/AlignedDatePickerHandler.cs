/*
 * After the stock date picker handler connects its Android view, the background is made
 * transparent so the platform's default field background no longer shows.
 */
using Android.Graphics.Drawables;
using Microsoft.Maui.Platform;

namespace EveryDollar.Shared.Handlers
{
    public class AlignedDatePickerHandler : Microsoft.Maui.Handlers.DatePickerHandler
    {
        /// <inheritdoc />
        protected override void ConnectHandler(MauiDatePicker platformView)
        {
            base.ConnectHandler(platformView);
            UpdateStyle(platformView);
        }

        private static void UpdateStyle(MauiDatePicker platformView)
        {
            platformView.SetBackgroundColor(Android.Graphics.Color.Transparent);
        }
    }
}
