/*
 * Keeps a swipe view's open state in step with an ISwipeableViewModel. Each open or close event
 * stores IsOpen on the current view model. When the binding context changes, the behavior picks up
 * the new model and, without animation, opens the right items or closes the view to match its
 * IsSwipeOpen.
 */
using EveryDollar.Shared.Controls;

namespace EveryDollar.Shared.Behaviors;

public class VirtualListSwipeBehavior : Behavior<SwipeViewExt>
{
    private ISwipeableViewModel viewModel;
    private SwipeViewExt swipeView;

    protected override void OnAttachedTo(SwipeViewExt view)
    {
        swipeView = view;
        view.OpenChanged += OnOpenChanged;
        view.BindingContextChanged += ViewOnBindingContextChanged;

        base.OnAttachedTo(view);
    }

    void OnOpenChanged(object? sender, OpenChangedEventArgs e)
    {
        // Events that arrive before a view model is bound, or when the context is not an
        // ISwipeableViewModel, are dropped.
        if (viewModel == null) return;

        viewModel.IsSwipeOpen = e.IsOpen;
    }

    protected override void OnDetachingFrom(SwipeViewExt view)
    {
        view.OpenChanged -= OnOpenChanged;
        view.BindingContextChanged -= ViewOnBindingContextChanged;
        swipeView = null;

        base.OnDetachingFrom(view);
    }

    private void ViewOnBindingContextChanged(object sender, EventArgs e)
    {
        if (swipeView == null) return;

        // The behavior's BindingContext is copied from the view so that bindings on the behavior
        // resolve against the same item.
        BindingContext = swipeView.BindingContext;
        viewModel = swipeView.BindingContext as ISwipeableViewModel;

        // A null or non-swipeable context counts as closed, so a view bound to a new item does not
        // keep the previous item's open state.
        if (viewModel?.IsSwipeOpen ?? false)
        {
            swipeView.Open(OpenSwipeItem.RightItems, animated: false);
        }
        else
        {
            swipeView.Close(animated: false);
        }
    }
}
