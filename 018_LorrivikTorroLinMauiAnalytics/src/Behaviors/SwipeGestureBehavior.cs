/*
 * Adds a swipe gesture recognizer to the attached view. On each swipe it tracks an element-swiped
 * analytics event carrying the element id, the sentence-cased screen name and the direction, then
 * re-raises the swipe through its own Swiped event. The event is tracked only when a screen name
 * is resolved from the view's ancestors.
 */
using Lorrivik.Logging.Core;
using Lorrivik.Logging.Loggers.Mobile.Events;
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace Lorrivik.LorrivikPlus.Maui.Analytics.Behaviors;

public class SwipeGestureBehavior : AnalyticsBehaviorBase<View>
{
    public static readonly BindableProperty DirectionProperty =
        BindableProperty.Create("Direction", typeof(SwipeDirection), typeof(SwipeGestureBehavior), default(SwipeDirection));

    public static readonly BindableProperty ThresholdProperty =
        BindableProperty.Create("Threshold", typeof(uint), typeof(SwipeGestureRecognizer), 100u);

    private const uint DefaultSwipeThreshold = 100u;
    private SwipeGestureRecognizer? swipeGestureRecognizer;

    public SwipeDirection Direction
    {
        get => (SwipeDirection)GetValue(DirectionProperty);
        set => SetValue(DirectionProperty, value);
    }

    public uint Threshold
    {
        get => (uint)GetValue(ThresholdProperty);
        set => SetValue(ThresholdProperty, value);
    }

    public event EventHandler<SwipedEventArgs>? Swiped;

    protected override void OnAttachedTo(View view)
    {
        base.OnAttachedTo(view);
        // Direction and Threshold are read once here, so changing them after attachment does not
        // update the recognizer.
        swipeGestureRecognizer = new SwipeGestureRecognizer { Direction = Direction, Threshold = Threshold };
        swipeGestureRecognizer.Swiped += OnSwipe;
        view.GestureRecognizers.Add(swipeGestureRecognizer);
    }

    private void SendEvent(Element element, SwipeDirection direction)
    {
        var screenName = GetScreenName(element);
        // No event is tracked without a screen name, and the lookup itself logs why it returned
        // null.
        if (!string.IsNullOrEmpty(screenName))
            new ElementSwiped
            {
                Element = ElementId,
                Screen = ToSentenceCase(screenName),
                Direction = direction.ToString()
            }.Track();
    }

    protected override void OnDetachingFrom(View view)
    {
        base.OnDetachingFrom(view);
        // Assumes OnAttachedTo ran, so the recognizer exists to unhook and remove.
        swipeGestureRecognizer!.Swiped -= OnSwipe;
        view.GestureRecognizers.Remove(swipeGestureRecognizer);
    }

    private void OnSwipe(object? sender, SwipedEventArgs e)
    {
        SendEvent((Element)sender!, e.Direction);
        Swiped?.Invoke(sender, e);
    }
}
