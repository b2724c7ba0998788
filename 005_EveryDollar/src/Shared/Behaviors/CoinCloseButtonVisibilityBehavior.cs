/*
 * Fades the view in while sliding it up 16 units into its resting position when shown, and runs
 * the same fade and slide in reverse when hidden, both over 350 ms with spring-out easing.
 */
using Microsoft.Maui.Graphics;

namespace EveryDollar.Shared.Behaviors;

public class CoinCloseButtonVisibilityBehavior : VisibilityBehaviorBase
{
    private const int AnimationDuration = 350;
    private static readonly Easing AnimationEasingIn = Easing.SpringOut;
    private const int TranslationAmount = 16;

    protected override async Task AnimateInAsync(View view)
    {
        // Make the coin an expected state and begin animating
        view.Opacity = 0;
        view.TranslationY = TranslationAmount;
        // Visibility is turned on only after opacity and offset hold their start values, so the
        // first visible frame shows the start state.
        view.IsVisible = true;

        // Begin animating on the left to end
        await Task.WhenAll(
            view.FadeTo(1, AnimationDuration, AnimationEasingIn),
            view.TranslateTo(0, 0, AnimationDuration, AnimationEasingIn)
        );
    }

    protected override async Task AnimateOutAsync(View view)
    {
        await Task.WhenAll(
            view.FadeTo(0, AnimationDuration, AnimationEasingIn),
            view.TranslateTo(0, TranslationAmount, AnimationDuration, AnimationEasingIn)
        );
        // Hidden only after both animations complete, so the fade-out can be seen.
        view.IsVisible = false;
    }
}
