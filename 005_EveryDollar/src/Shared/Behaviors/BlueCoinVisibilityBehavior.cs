namespace EveryDollar.Shared.Behaviors;

public class BlueCoinVisibilityBehavior : VisibilityBehaviorBase
{

    private const double MinScale = 0.25;
    private const int AnimationDuration = 350;
    private static readonly Easing AnimationEasingIn = Easing.SpringOut;
    /// <summary>
    /// Grows from quarter size to full size with a spring easing over 350 ms.
    /// </summary>
    protected override async Task AnimateInAsync(View view)
    {
        // Make the coin an expected state and begin animating
        view.Opacity = 1;
        view.Scale = MinScale;
        view.IsVisible = true;

        // Begin animating to visible
        await view.ScaleTo(1, AnimationDuration, AnimationEasingIn);
    }
    /// <summary>
    /// Hides in 175 ms, half the show duration, shrinking and fading together before the view is
    /// made invisible.
    /// </summary>
    protected override async Task AnimateOutAsync(View view)
    {
        // Make the coin an expected state and begin animating
        view.Opacity = 1;
        view.Scale = 1;

        // Begin animating to hidden
        await Task.WhenAll(
            view.ScaleTo(MinScale, 175, AnimationEasingIn),
            view.FadeTo(0, 175, AnimationEasingIn));

        view.IsVisible = false;
    }
}
