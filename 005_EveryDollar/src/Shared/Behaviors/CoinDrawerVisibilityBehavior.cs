/*
 * Slides a drawer up from 160 units below its resting position while fading it in, and slides it
 * back down without fading when hidden. Attaching puts the view in that start state but marks it
 * visible at zero opacity. The view therefore keeps its layout space before the first show.
 */
using Microsoft.Maui.Graphics;

namespace EveryDollar.Shared.Behaviors
{
    public class CoinDrawerVisibilityBehavior : VisibilityBehaviorBase
    {
        private const uint AnimationDuration = 350;
        private static readonly Easing AnimationEasingIn = Easing.SpringOut;
        private static readonly Easing AnimationEasingOut = Easing.SpringIn;
        private const int UnallocatedTransactionDrawerShowScalar = 160;

        protected override async Task AnimateInAsync(View view)
        {
            // Make the coin drawer the start state and begin animating
            view.Opacity = 0;
            view.TranslationY = UnallocatedTransactionDrawerShowScalar;
            view.IsVisible = true;

            await Task.WhenAll(
                view.FadeTo(1, AnimationDuration, AnimationEasingIn),
                view.TranslateTo(0, 0, AnimationDuration, AnimationEasingIn)
                );

        }

        protected override void OnAttachedTo(View view)
        {
            base.OnAttachedTo(view);

            // Make the coin drawer the start state
            view.Opacity = 0;
            view.TranslationY = UnallocatedTransactionDrawerShowScalar;
            view.IsVisible = true;
        }

        protected override async Task AnimateOutAsync(View view)
        {
            // Start animating offscreen
            view.TranslationY = 0;
            // Uses SpringIn easing rather than the show path's SpringOut. Resetting TranslationY
            // to 0 first means a drawer caught mid-show jumps to its resting spot before sliding
            // out. Opacity is left as it is, and the view is hidden once the slide ends.
            await view.TranslateTo(0, UnallocatedTransactionDrawerShowScalar, AnimationDuration, AnimationEasingOut);

            view.IsVisible = false;

        }
    }
}
