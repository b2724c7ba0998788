/*
 * Overrides the show and hide steps of VisibilityBehaviorBase to slide a view in from the right
 * and back out to the right. After hiding, it calls TransactionCoinDropped on the bound view
 * model.
 */
using EveryDollar;
using EveryDollar.Shared.Extensions;

namespace EveryDollar.Shared.Behaviors;

public class TransactionSuggestionVisibilityBehavior : VisibilityBehaviorBase
{
    protected override async Task AnimateInAsync(View view)
    {
        //  Slide from the side. Initialize and anchor at right, then set to actual TranslationX
        view.TranslationX = view.GetRenderedWidth();
        view.IsVisible = true;
        
        // The slide ends at an X offset of 16 instead of 0, so the view settles 16 units right of
        // its layout position.
        await view.TranslateTo(16, 0, 350, Easing.CubicInOut);
    }

    protected override async Task AnimateOutAsync(View view)
    {
        await view.TranslateTo(view.Width, 0, 350, Easing.CubicInOut);
        view.IsVisible = false;
        
        // This call is made only after the slide-out finishes and only when the BindingContext is
        // a TransactionSuggestionViewModel.
        if (BindingContext is EveryDollar.Domains.Transactions.ViewModels.TransactionSuggestionViewModel vm)
        {
            vm.TransactionCoinDropped();
        }
    }
}
