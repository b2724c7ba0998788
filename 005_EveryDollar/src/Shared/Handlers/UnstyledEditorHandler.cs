/*
 * Editor handler that removes the native EditText's padding and background once the handler
 * connects, and truncates overflowing text with an ellipsis at the end.
 */
using Android.Graphics.Drawables;
using Android.Text;
using AndroidX.AppCompat.Widget;
using Microsoft.Maui.Handlers;

namespace EveryDollar.Shared.Handlers
{
    public class UnstyledEditorHandler : EditorHandler
    {
        protected override void ConnectHandler(AppCompatEditText platformView)
        {
            // Styling runs after the base connect, so it is applied on top of whatever the base
            // setup set.
            base.ConnectHandler(platformView);

            UpdateStyle(platformView);
        }

        private static void UpdateStyle(AppCompatEditText platformView)
        {
            platformView.SetPadding(0, 0, 0, 0);
            platformView.Background = null;
            platformView.Ellipsize = TextUtils.TruncateAt.End;
        }
    }
}
