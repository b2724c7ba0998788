/*
 * Android Shell renderer that swaps in two custom pieces: a BadgeShellItemRenderer for shell items
 * and a BottomViewAppearanceTracker for the bottom navigation bar.
 */
using Android.Content.Res;
using Android.Graphics.Drawables;
using AndroidX.Core.Content;
using Google.Android.Material.BottomNavigation;
using Google.Android.Material.Tabs;
using Microsoft.Maui.Controls.Handlers.Compatibility;
using Microsoft.Maui.Controls.Platform;
using Microsoft.Maui.Controls.Platform.Compatibility;

namespace EveryDollar.Shared.Handlers
{
    public class AppShellHandler : ShellRenderer
    {
        /// <summary>
        /// The shellItem argument is ignored; the renderer itself is passed as the shell context.
        /// </summary>
        protected override IShellItemRenderer CreateShellItemRenderer(ShellItem shellItem) => new BadgeShellItemRenderer(this);

        protected override IShellBottomNavViewAppearanceTracker CreateBottomNavViewAppearanceTracker(ShellItem shellItem)
        {
            return new BottomViewAppearanceTracker(this, shellItem);
        }
    }
}
