/*
 * Records a tap analytics event each time the attached Button raises Clicked, and relies on the
 * shared tap base to resolve the screen and label.
 */
using Microsoft.Maui.Controls;

namespace Lorrivik.LorrivikPlus.Maui.Analytics.Behaviors;

public class ButtonClickAnalyticsBehavior : TapElementsBehaviorsBase<Button>
{
    protected override void OnAttachedTo(Button button)
    {
        base.OnAttachedTo(button);
        button.Clicked += OnClicked;
    }


    protected override void OnDetachingFrom(Button button)
    {
        base.OnDetachingFrom(button);
        button.Clicked -= OnClicked;
    }

    private void OnClicked(object? sender, EventArgs e)
    {
        SendEvent((Element)sender!);
    }
}
