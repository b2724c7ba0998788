/*
 * Applies the stock Shell bottom-bar appearance, then replaces the bar's background with a
 * drawable looked up by resource ID.
 */
using Android.Graphics.Drawables;
using AndroidX.Core.Content.Resources;
using Google.Android.Material.BottomNavigation;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls.Platform;
using Microsoft.Maui.Controls.Platform.Compatibility;

namespace EveryDollar.Shared.Handlers;

public sealed class BottomViewAppearanceTracker : ShellBottomNavViewAppearanceTracker
{
    public BottomViewAppearanceTracker(IShellContext shellContext, ShellItem shellItem)
        : base(shellContext, shellItem)
    {
    }

    public override void SetAppearance(BottomNavigationView bottomView, IShellAppearanceElement appearance)
    {
        base.SetAppearance(bottomView, appearance);
        // The ID is a numeric literal, not a generated Resource constant, so it depends on
        // resource IDs staying the same between builds.
        Drawable topBorderDrawable = ResourcesCompat.GetDrawable(bottomView.Resources, 2131230857, null);
        bottomView.SetBackground(topBorderDrawable);
    }
}
