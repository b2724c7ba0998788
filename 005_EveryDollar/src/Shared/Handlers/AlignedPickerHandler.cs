/*
 * The stock picker handler sets up the Android view first, and only then is its background
 * drawable removed and its padding zeroed, so base setup does not undo either.
 */
using Android.Graphics.Drawables;
using Microsoft.Maui.Platform;

namespace EveryDollar.Shared.Handlers
{
    public class AlignedPickerHandler : Microsoft.Maui.Handlers.PickerHandler
    {
        /// <inheritdoc />
        protected override void ConnectHandler(MauiPicker platformView)
        {
            base.ConnectHandler(platformView);
            UpdateStyle(platformView);
        }

        private static void UpdateStyle(MauiPicker platformView)
        {
            //Remove the under dash line
            platformView.Background = null;
            platformView.SetPadding(0, 0, 0, 0);
        }
    }
}
