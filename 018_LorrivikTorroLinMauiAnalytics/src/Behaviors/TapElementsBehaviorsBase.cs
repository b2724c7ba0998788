/*
 * Adds tap tracking shared by the button, image button and tap gesture behaviors. SendEvent checks
 * ElementId, resolves the screen, and tracks a tapped event whose label is the Label property or
 * the element's own text.
 */
using Microsoft.Maui.Controls;
using Lorrivik.Logging.Core;
using Lorrivik.Logging.Loggers.Mobile.Events;

namespace Lorrivik.LorrivikPlus.Maui.Analytics.Behaviors;

public abstract class TapElementsBehaviorsBase<T> : AnalyticsBehaviorBase<T> where T : View
{
    public static readonly BindableProperty LabelProperty =
        BindableProperty.CreateAttached("Label", typeof(string), typeof(TapElementsBehaviorsBase<T>), null);

    public string Label
    {
        get => (string)GetValue(LabelProperty);
        set => SetValue(LabelProperty, value);
    }

    protected void SendEvent(Element element)
    {
        var screenName = GetScreenName(element);
        // The screen is looked up first, so a missing ElementId is reported together with whatever
        // screen name was found.
        if (string.IsNullOrEmpty(ElementId))
        {
            new TapGestureAnalyticsCriticalError
            {
                Error = "ElementId is not set",
                PageFullName = screenName
            }.LogError();
            return;
        }

        if (!string.IsNullOrEmpty(screenName))
            new ElementTapped
            {
                Element = ElementId,
                Screen = ToSentenceCase(screenName),
                Label = GetLabelText(element)
            }.Track();
    }

    /// <summary>
    /// An explicit Label wins. Otherwise a Label or Button element yields its Text, so a Button
    /// reading "Save" gives "Save", and any other element gives null.
    /// </summary>
    private string? GetLabelText(object sender)
    {
        var obj = sender;
        while (string.IsNullOrEmpty(Label))
            switch (obj)
            {
                case Label label:
                    return label.Text;
                case Button button:
                    return button.Text;
                default:
                    return null;
            }

        return Label;
    }
}
