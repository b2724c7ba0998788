/*
 * Follows the keyboard visibility service while attached to a BudgetScrollView. It tracks the
 * smallest height reported for the "Default" keyboard type during one showing, and resets that
 * value to 1000 when the keyboard hides. It only records the height and never moves the scroll
 * view. The service is resolved from the static service provider when the behavior is constructed,
 * so it must be registered before any instance exists.
 */
using System.ComponentModel;
using EveryDollar.Common;
using EveryDollar.Domains.Budget.Controls.BudgetScrollView;

namespace EveryDollar.Shared.Behaviors;

public class ScrollKeyboardBehavior : Behavior<BudgetScrollView>
{
    private BudgetScrollView virtualListView = default!;

    /// <summary>
    /// Starts high so a typical first report replaces it. For example, a report of 300 sets it to
    /// 300, and a later 350 leaves it at 300.
    /// </summary>
    private double initialKeyboardHeight = 1000;

    private readonly IKeyboardVisibilityService keyboardVisibilityService = Startup.ServiceProvider.GetRequiredService<IKeyboardVisibilityService>();
    protected override void OnAttachedTo(BudgetScrollView scroll)
    {
        base.OnAttachedTo(scroll);
        virtualListView = scroll;
        keyboardVisibilityService.PropertyChanged += OnKeyboardVisibilityChanged;
    }

    protected override void OnDetachingFrom(BudgetScrollView scroll)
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
                // Reports for any keyboard type other than "Default" are ignored and leave the
                // tracked height unchanged.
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
        if (initialKeyboardHeight > keyboardVisibilityService.KeyboardVisibilityAttributes.Height)
        {
            initialKeyboardHeight = keyboardVisibilityService.KeyboardVisibilityAttributes.Height;
            return;
        }
    }
}
