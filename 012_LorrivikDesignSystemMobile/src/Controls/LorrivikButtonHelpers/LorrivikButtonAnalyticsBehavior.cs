/*
 * Sends an analytics event each time a LorrivikButton it is attached to raises Clicked. The
 * handler is added on attach and removed on detach. A button without an ElementId logs a critical
 * error in place of the tap event. A tap with an empty screen name sends nothing.
 */
using Lorrivik.Logging.Core;
using Lorrivik.Logging.Loggers.Mobile.Events;
using Lorrivik.LorrivikPlus.Maui.Analytics;
using Lorrivik.LorrivikPlus.Maui.Analytics.Behaviors;

namespace Lorrivik.DesignSystem.Mobile.Controls.LorrivikButtonHelpers;

internal class LorrivikButtonAnalyticsBehavior : AnalyticsBehaviorBase<LorrivikButton>
{
    protected override void OnAttachedTo(LorrivikButton button)
    {
        base.OnAttachedTo(button);
        button.Clicked += OnClicked;
    }

    protected override void OnDetachingFrom(LorrivikButton button)
    {
        base.OnDetachingFrom(button);
        // Removing the handler stops a detached button from sending further events.
        button.Clicked -= OnClicked;
    }

    private void OnClicked(object? sender, EventArgs e)
    {
        // The cast expects the sender to be a LorrivikButton, and any other sender throws
        // InvalidCastException.
        SendEvent((LorrivikButton)sender!);
    }

    private void SendEvent(LorrivikButton element)
    {
        var screenName = GetScreenName(element);

        // A missing id is reported along with the page name, and no tap event is tracked.
        if (string.IsNullOrEmpty(element.ElementId))
        {
            new TapGestureAnalyticsCriticalError
            {
                Error = "ElementId is not set",
                PageFullName = screenName
            }.LogError();
        }
        else
        {
            if (!string.IsNullOrEmpty(screenName))
            {
                new ElementTapped
                {
                    Element = element.ElementId,
                    Screen = ToSentenceCase(screenName),
                    Label = GetLabelText(element)
                }.Track();
            }
        }
    }

    private static string GetLabelText(LorrivikButton button)
    {
        // Label takes priority, and Text is used only when Label is null or empty.
        return string.IsNullOrEmpty(button.Label) ? button.Text : button.Label;
    }
}
