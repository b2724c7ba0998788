/*
 * Slides the attached view up into place the first time it gets a positive height. It listens for
 * the view's PropertyChanged events, and on a Height change AnimateIn shifts the view down by its
 * own height and animates it back to zero over 350 ms.
 */
using System.ComponentModel;
using EveryDollar;

namespace EveryDollar.Shared.Behaviors;

public class SlideUpBehavior : Behavior<View>
{
    private bool hasAnimated = false;

    protected override void OnAttachedTo(View bindable)
    {
        bindable.PropertyChanged += OnViewPropertyChanged;
        base.OnAttachedTo(bindable);
    }

    protected override void OnDetachingFrom(View bindable)
    {
        bindable.PropertyChanged -= OnViewPropertyChanged;
        base.OnDetachingFrom(bindable);
    }

    private async void OnViewPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == VisualElement.HeightProperty.PropertyName &&
            sender is VisualElement visualElement)
        {
            await AnimateIn(visualElement);
        }
    }

    private async Task AnimateIn(VisualElement view)
    {
        // A zero or negative Height means no usable size yet, so the animation waits for a later
        // Height change.
        if (hasAnimated || view.Height <= 0)
            return;

        // The flag is set before awaiting, so further Height changes during or after the slide are
        // ignored.
        hasAnimated = true;
        
        var originalHeight = view.Height;
        view.TranslationY = originalHeight;
        
        await view.TranslateTo(0, 0, 350, Easing.CubicOut);
    }
}
