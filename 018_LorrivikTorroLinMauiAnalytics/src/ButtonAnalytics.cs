/*
 * Lets XAML attach click-analytics data to Button and ImageButton controls through three attached
 * properties: InitializeBindings, ElementId and Label. Each change callback switches on the
 * concrete control type, finds or creates that control's single click-analytics behavior in its
 * Behaviors collection, and copies the new value onto it. Any other BindableObject is silently
 * ignored. The behavior is created by whichever property changes first, so no call order between
 * the properties is required.
 */
using Lorrivik.Logging.Loggers.Mobile;
using Lorrivik.LorrivikPlus.Maui.Analytics.Behaviors;

namespace Lorrivik.LorrivikPlus.Maui.Analytics;

public static class ButtonAnalytics
{
    /// <summary>
    /// Defaults to false. MAUI raises propertyChanged only when the stored value actually changes,
    /// so only a switch to true creates the behavior on the control.
    /// </summary>
    public static readonly BindableProperty InitializeBindingsProperty = BindableProperty.CreateAttached("InitializeBindings", typeof(bool), typeof(ButtonAnalytics), false, BindingMode.OneWay, propertyChanged: OnInitializeBindingsChanged);

    public static bool GetInitializeBindings(BindableObject target)
    {
        return (bool)target.GetValue(InitializeBindingsProperty);
    }

    public static void SetInitializeBindings(BindableObject target, bool value)
    {
        target.SetValue(InitializeBindingsProperty, true);
    }

    /// <summary>
    /// Defaults to null. On a Button or ImageButton, each new value is copied into that control's
    /// click-analytics behavior.
    /// </summary>
    public static readonly BindableProperty ElementIdProperty = BindableProperty.CreateAttached("ElementId", typeof(string), typeof(ButtonAnalytics), null, BindingMode.OneWay, propertyChanged: OnElementIdChanged);

    public static string GetElementId(BindableObject target)
    {
        return (string)target.GetValue(ElementIdProperty);
    }

    public static void SetElementId(BindableObject target, string elementId)
    {
        target.SetValue(ElementIdProperty, elementId);
    }

    public static readonly BindableProperty LabelProperty = BindableProperty.CreateAttached("Label", typeof(string), typeof(ButtonAnalytics), null, BindingMode.OneWay, propertyChanged: OnLabelChanged);

    public static string GetLabel(BindableObject target)
    {
        return (string)target.GetValue(LabelProperty);
    }

    public static void SetLabel(BindableObject target, string label)
    {
        target.SetValue(LabelProperty, label);
    }

    /// <summary>
    /// The value is copied onto the behavior for Button and ImageButton only. The cast also passes
    /// a null label through as null, so clearing the property clears the behavior's Label.
    /// </summary>
    private static void OnLabelChanged(BindableObject bindable, object oldValue, object newValue)
    {
        switch (bindable)
        {
            case Button btn:
                // GetButtonAnalyticsBehavior reuses an attached behavior if there is one, so
                // Label, ElementId and InitializeBindings all write to the same instance.
                var btnBehavior = btn.GetButtonAnalyticsBehavior();
                btnBehavior.Label = (string)newValue;
                return;
            case ImageButton ibtn:
                var ibtnBehavior = ibtn.GetImageButtonAnalyticsBehavior();
                ibtnBehavior.Label = (string)newValue;
                break;
        }
    }

    private static void OnElementIdChanged(BindableObject bindable, object oldValue, object newValue)
    {
        switch (bindable)
        {
            case Button btn:
                var btnBehavior = btn.GetButtonAnalyticsBehavior();
                btnBehavior.ElementId = (string)newValue;
                return;
            case ImageButton ibtn:
                var ibtnBehavior = ibtn.GetImageButtonAnalyticsBehavior();
                ibtnBehavior.ElementId = (string)newValue;
                break;
        }
    }

    /// <summary>
    /// The returned behavior is discarded. The only effect here is making sure the behavior is
    /// attached to the control.
    /// </summary>
    private static void OnInitializeBindingsChanged(BindableObject bindable, object oldValue, object newValue)
    {
        switch (bindable)
        {
            case Button btn:
                btn.GetButtonAnalyticsBehavior();
                return;
            case ImageButton ibtn:
                ibtn.GetImageButtonAnalyticsBehavior();
                break;
        }
    }

    /// <summary>
    /// Returns the first ButtonClickAnalyticsBehavior already in the control's Behaviors, and
    /// creates and adds one only when none exists. Without this lookup, every property change would
    /// attach another behavior that holds only one of the values.
    /// </summary>
    private static ButtonClickAnalyticsBehavior GetButtonAnalyticsBehavior(this Button button)
    {
        var behaviors = button.Behaviors;
        var behavior = behaviors.OfType<ButtonClickAnalyticsBehavior>().FirstOrDefault();
        if (behavior == null)
        {
            behavior = new ButtonClickAnalyticsBehavior();
            button.Behaviors.Add(behavior);
        }

        return behavior;
    }

    /// <summary>
    /// Same find-or-create rule as the Button version, keyed on ImageButtonClickAnalyticsBehavior,
    /// so an ImageButton ends up with one analytics behavior.
    /// </summary>
    private static ImageButtonClickAnalyticsBehavior GetImageButtonAnalyticsBehavior(this ImageButton button)
    {
        var behaviors = button.Behaviors;
        var behavior = behaviors.OfType<ImageButtonClickAnalyticsBehavior>().FirstOrDefault();
        if (behavior == null)
        {
            behavior = new ImageButtonClickAnalyticsBehavior();
            button.Behaviors.Add(behavior);
        }

        return behavior;
    }
}
