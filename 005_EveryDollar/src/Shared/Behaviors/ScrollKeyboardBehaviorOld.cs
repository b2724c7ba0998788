/*
 * Nudges a ScrollView by 50 units as the "Default" keyboard's reported height changes during one
 * showing. Any report lower than the recorded height only lowers the recorded value, and nothing
 * scrolls. A report that is not lower scrolls down 50 if it is higher and up 50 if it is equal.
 * Hiding the keyboard resets the recorded height to 1000. The service comes from the static
 * service provider at construction time.
 */
using System.ComponentModel;
using EveryDollar.Common;

namespace EveryDollar.Shared.Behaviors;

public class ScrollKeyboardBehaviorOld : Behavior<ScrollView>
{
    private ScrollView scrollView = default!;

    private double initialKeyboardHeight = 1000;

    private readonly IKeyboardVisibilityService keyboardVisibilityService = Startup.ServiceProvider.GetRequiredService<IKeyboardVisibilityService>();
    protected override void OnAttachedTo(ScrollView scroll)
    {
        base.OnAttachedTo(scroll);
        scrollView = scroll;
        keyboardVisibilityService.PropertyChanged += OnKeyboardVisibilityChanged;
    }

    protected override void OnDetachingFrom(ScrollView scroll)
    {
        base.OnDetachingFrom(scroll);
        keyboardVisibilityService.PropertyChanged -= OnKeyboardVisibilityChanged;
    }

    private void OnKeyboardVisibilityChanged(object sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(keyboardVisibilityService.KeyboardVisibilityAttributes))
        {
            if (keyboardVisibilityService.KeyboardVisibilityAttributes.IsVisible)
            {
                if (keyboardVisibilityService.KeyboardVisibilityAttributes.KeyboardType != "Default")
                {
                    return;
                }

                AdjustScrollPosition();
            }
            else
            {
                initialKeyboardHeight = 1000; // Reset when keyboard hides
            }
        }
    }
    

    private void AdjustScrollPosition()
    {
        // Worked example: after a reset to 1000, a report of 300 is only recorded. Then 340
        // scrolls to ScrollY + 50, and exactly 300 scrolls to ScrollY - 50. An increase is never
        // recorded, so each later report above 300 scrolls down again. The scroll call is not
        // awaited, so the handler returns before scrolling finishes.
        if (initialKeyboardHeight > keyboardVisibilityService.KeyboardVisibilityAttributes.Height)
        {
            initialKeyboardHeight = keyboardVisibilityService.KeyboardVisibilityAttributes.Height;
            return;
        }

        // Adjust scroll position by a small amount (e.g., 50 pixels)
        scrollView.ScrollToAsync(
            0,
            keyboardVisibilityService.KeyboardVisibilityAttributes.Height > initialKeyboardHeight
                ? scrollView.ScrollY + 50 : scrollView.ScrollY - 50,
            true);
    }
}
