using EveryDollar.Domains.Transactions.ViewModels;

namespace EveryDollar.Shared.Behaviors;

public class CheckmarkOfAffirmationVisibilityBehavior : VisibilityBehaviorBase
{
    private const int DismisDelayMs = 2500;

    private TapGestureRecognizer gestureRecognizer;

    private CancellationTokenSource? cancellationTokenSource;

    public static readonly BindableProperty UndoCoinProperty =
        BindableProperty.Create(nameof(UndoCoin), typeof(View), typeof(CheckmarkOfAffirmationVisibilityBehavior));

    public View UndoCoin
    {
        get => (View)GetValue(UndoCoinProperty);
        set => SetValue(UndoCoinProperty, value);
    }

    /// <summary>
    /// Lets the base cancel a running animation when a new one starts.
    /// </summary>
    protected override bool ShouldCancelAnimations => true;

    protected override void OnAttachedTo(View bindable)
    {
        gestureRecognizer = new TapGestureRecognizer();
        gestureRecognizer.Tapped += DismissCheckmark;

        bindable.GestureRecognizers.Add(gestureRecognizer);
        base.OnAttachedTo(bindable);
    }

    /// <summary>
    /// The recognizer is not removed from the view's gesture list, only unsubscribed.
    /// </summary>
    protected override void OnDetachingFrom(View bindable)
    {
        gestureRecognizer.Tapped -= DismissCheckmark;
        gestureRecognizer = null;
        base.OnDetachingFrom(bindable);
    }

    /// <summary>
    /// Each show replaces the previous token so an older auto-dismiss timer cannot hide a newer
    /// checkmark.
    /// </summary>
    protected override async Task AnimateInAsync(View view)
    {
        // Get rid of previous cancellation token if it exists and cancel running tasks
        cancellationTokenSource?.Cancel();
        cancellationTokenSource?.Dispose();

        // Create a new token tied the current life cycle of the animation
        cancellationTokenSource = new CancellationTokenSource();

        // Make the checkmark (and any associated icons) an expected state and begin animating
        var viewModel = (ICoinDrawerViewModel)view.BindingContext;
        viewModel.IsTabBarVisible = true;
        view.Scale = 0.5;
        view.Opacity = 0.25;
        view.IsVisible = true;

        // Begin animating the Checkmark or Affirmation to the forefront
        await Task.WhenAll(
            view.ScaleTo(1, 250),
            view.FadeTo(1, 250));

        // Add a delay of 2.5s to automatically dismiss - tie cancellation token for this delay task to this animation
        Task.Delay(DismisDelayMs).ContinueWith(_ => viewModel.IsCheckmarkOfAffirmationVisible = false, cancellationTokenSource.Token);
    }

    protected override async Task AnimateOutAsync(View view)
    {
        await Task.WhenAll(
            view.ScaleTo(0.5, 250),
            view.FadeTo(0.25, 250));

        view.IsVisible = false;
    }

    /// <summary>
    /// Cancelling first stops the pending auto-dismiss from firing again after the tap.
    /// </summary>
    private void DismissCheckmark(object sender, TappedEventArgs tappedEventArgs)
    {
        cancellationTokenSource?.Cancel();
        ((ICoinDrawerViewModel)BindingContext).IsCheckmarkOfAffirmationVisible = false;
    }
}
