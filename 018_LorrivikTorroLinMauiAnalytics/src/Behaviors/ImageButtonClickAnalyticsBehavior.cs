using Microsoft.Maui.Controls;

namespace Lorrivik.LorrivikPlus.Maui.Analytics.Behaviors;

/// <summary>
/// Records a tap analytics event whenever the attached ImageButton raises Clicked. ImageButton is
/// neither Label nor Button, so the label comes only from the Label property.
/// </summary>
public class ImageButtonClickAnalyticsBehavior : TapElementsBehaviorsBase<ImageButton>
{
    protected override void OnAttachedTo(ImageButton button)
    {
        base.OnAttachedTo(button);
        button.Clicked += OnClicked;
    }


    protected override void OnDetachingFrom(ImageButton button)
    {
        base.OnDetachingFrom(button);
        button.Clicked -= OnClicked;
    }

    private void OnClicked(object? sender, EventArgs e)
    {
        SendEvent((Element)sender!);
    }
}
