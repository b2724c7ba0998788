/*
 * Drops a banner in from above when it is shown and lifts it back off when it is hidden. It sets
 * the parent View's visibility along with the banner's, so the container appears and disappears
 * too.
 */
using EveryDollar;
using EveryDollar.Shared.Extensions;

namespace EveryDollar.Shared.Behaviors;

public class UndoBannerVisibilityBehavior : VisibilityBehaviorBase
{
    private const int AnimationDuration = 300;

    protected override bool ShouldCancelAnimations => true;

    protected override async Task AnimateInAsync(View view)
    {
        view.TranslationY = GetOffScreenPosition(view);
        view.IsVisible = true;

        if(view.Parent is View parent)
        {
            parent.IsVisible = true;
        }

        await view.TranslateTo(0, 0, AnimationDuration, Easing.CubicInOut);
    }

    protected override async Task AnimateOutAsync(View view)
    {
        await view.TranslateTo(0, GetOffScreenPosition(view), AnimationDuration, Easing.CubicInOut);
        view.IsVisible = false;

        if (view.Parent is View parent)
        {
            parent.IsVisible = false;
        }
    }

    /// <summary>
    /// The start and end point is twice the rendered height above the layout position, so a 50-unit
    /// banner travels from -100 to 0.
    /// </summary>
    private static double GetOffScreenPosition(VisualElement view) => -view.GetRenderedHeight() * 2;
}
