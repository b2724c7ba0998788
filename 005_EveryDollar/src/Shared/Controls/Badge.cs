/*
 * Declares attached properties for badge text, text color, background color and two flags, premium
 * tag and notification. Any BindableObject can carry them. Badge holds no state itself, because
 * each value is stored on the target element. The static Get and Set pairs let markup and code
 * read and write those values.
 */
namespace EveryDollar.Shared.Controls;

public class Badge
{
    /// <summary>
    /// The registered name "Text" must match the GetText and SetText method names for markup to
    /// resolve the attached property. The same rule holds for each property here. An unset target
    /// reads the empty-string default.
    /// </summary>
    public static readonly BindableProperty TextProperty =
        BindableProperty.CreateAttached("Text", typeof(string), typeof(Badge), string.Empty);

    /// <summary>
    /// Unset targets read white text on the gray default background.
    /// </summary>
    public static readonly BindableProperty TextColorProperty =
        BindableProperty.CreateAttached("TextColor", typeof(Color), typeof(Badge), Colors.White);

    public static readonly BindableProperty BackgroundColorProperty =
        BindableProperty.CreateAttached("BackgroundColor", typeof(Color), typeof(Badge), Colors.Gray);

    /// <summary>
    /// Both flags read false on any element where they were never set.
    /// </summary>
    public static readonly BindableProperty ShowPremiumTagProperty =
        BindableProperty.CreateAttached("ShowPremiumTag", typeof(bool), typeof(Badge), false);

    public static readonly BindableProperty ShowNotificationProperty =
        BindableProperty.CreateAttached("ShowNotification", typeof(bool), typeof(Badge), false);

    /// <summary>
    /// Casts the stored object; the default registered above is returned when nothing was set on
    /// this target.
    /// </summary>
    public static string GetText(BindableObject target)
    {
        return (string)target.GetValue(TextProperty);
    }

    public static void SetText(BindableObject view, string value)
    {
        view.SetValue(TextProperty, value);
    }

    public static Color GetTextColor(BindableObject target)
    {
        return (Color)target.GetValue(TextColorProperty);
    }

    public static void SetTextColor(BindableObject view, Color value)
    {
        view.SetValue(TextColorProperty, value);
    }

    public static Color GetBackgroundColor(BindableObject target)
    {
        return (Color)target.GetValue(BackgroundColorProperty);
    }

    public static void SetBackgroundColor(BindableObject view, Color value)
    {
        view.SetValue(BackgroundColorProperty, value);
    }

    public static bool GetShowPremiumTag(BindableObject target)
    {
        return (bool)target.GetValue(ShowPremiumTagProperty);
    }

    public static void SetShowPremiumTag(BindableObject view, bool value)
    {
        view.SetValue(ShowPremiumTagProperty, value);
    }

    public static bool GetShowNotification(BindableObject target)
    {
        return (bool)target.GetValue(ShowNotificationProperty);
    }

    public static void SetShowNotification(BindableObject view, bool value)
    {
        view.SetValue(ShowNotificationProperty, value);
    }
}
