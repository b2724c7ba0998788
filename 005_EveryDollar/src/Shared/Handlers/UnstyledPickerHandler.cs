/*
 * Picker handler that removes the native picker's background and padding once the handler
 * connects, leaving the picker unstyled.
 */
using Android.Graphics.Drawables;
using Microsoft.Maui.Handlers;
using Microsoft.Maui.Platform;

namespace EveryDollar.Shared.Handlers
{
    public class UnstyledPickerHandler : PickerHandler
    {
        protected override void ConnectHandler(MauiPicker platformView)
        {
            // The base connect runs first, so these settings are applied on top of it.
            base.ConnectHandler(platformView);

            UpdateStyle(platformView);
        }

        private static void UpdateStyle(MauiPicker platformView)
        {
            platformView.Background = null;
            platformView.SetPadding(0, 0, 0, 0);
        }
    }
}
