/*
 * Slides the view up from 400 units below its resting position over 300 ms when shown, and runs no
 * animation when hidden.
 */
namespace EveryDollar.Shared.Behaviors;

public class AccountsLoadedVisibilityBehavior : VisibilityBehaviorBase
{
    protected override async Task AnimateInAsync(View view)
    {
        view.TranslationY = 400;
        view.IsVisible = true;

        await view.TranslateTo(0, 0, 300, Easing.SinIn);
    }

    protected override Task AnimateOutAsync(View view)
    {
        return Task.CompletedTask;
    }
}
