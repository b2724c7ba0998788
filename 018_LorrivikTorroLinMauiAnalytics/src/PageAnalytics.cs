/*
 * Lets XAML attach screen-tracking data to a Page through four attached properties:
 * SkipFirstScreenView, ScreenName, Screen and Category. Each change callback ignores targets that
 * are not a Page. For a Page, it finds or creates the page's single ScreenAnalyticsBehavior and
 * copies the value onto it, so the four properties can be set in any order.
 * GetScreenNameForContentView reads the same properties back: from a ContentView it walks up the
 * parent chain to the nearest Page to get a screen name.
 */
using Microsoft.Maui.Controls;
using Lorrivik.Logging.Loggers.Mobile;
using Lorrivik.LorrivikPlus.Maui.Analytics.Behaviors;

namespace Lorrivik.LorrivikPlus.Maui.Analytics;

public static class PageAnalytics
{
    /// <summary>
    /// Defaults to false, so the behavior is only created and updated when a page sets it to true,
    /// or later changes it back.
    /// </summary>
    public static readonly BindableProperty SkipFirstScreenViewProperty = BindableProperty.CreateAttached("SkipFirstScreenView", typeof(bool), typeof(PageAnalytics), false, BindingMode.OneWay, propertyChanged: SkipFirstScreenViewPropertyChanged);

    public static bool GetSkipFirstScreenView(BindableObject target)
    {
        return (bool)target.GetValue(SkipFirstScreenViewProperty);
    }

    public static void SetSkipFirstScreenView(BindableObject target, bool value)
    {
        target.SetValue(SkipFirstScreenViewProperty, value);
    }

    public static readonly BindableProperty ScreenNameProperty = BindableProperty.CreateAttached("ScreenName", typeof(string), typeof(PageAnalytics), null, BindingMode.OneWay, propertyChanged: ScreenNamePropertyChanged);

    public static string GetScreenName(BindableObject target)
    {
        return (string)target.GetValue(ScreenNameProperty);
    }

    public static void SetScreenName(BindableObject target, string screenName)
    {
        target.SetValue(ScreenNameProperty, screenName);
    }

    /// <summary>
    /// Holds a ScreenBase object rather than a plain name. GetScreenNameForContentView prefers its
    /// Name over the ScreenName string.
    /// </summary>
    public static readonly BindableProperty ScreenProperty = BindableProperty.CreateAttached("Screen", typeof(ScreenBase), typeof(PageAnalytics), null, BindingMode.OneWay, propertyChanged: ScreenPropertyChanged);

    public static ScreenBase GetScreen(BindableObject target)
    {
        return (ScreenBase)target.GetValue(ScreenProperty);
    }

    public static void SetScreen(BindableObject target, ScreenBase screen)
    {
        target.SetValue(ScreenProperty, screen);
    }

    public static readonly BindableProperty CategoryProperty = BindableProperty.CreateAttached("Category", typeof(string), typeof(PageAnalytics), null, BindingMode.OneWay, propertyChanged: CategoryPropertyChanged);

    public static string GetCategory(Microsoft.Maui.Controls.BindableObject target)
    {
        return (string)target.GetValue(CategoryProperty);
    }

    public static void SetCategory(Microsoft.Maui.Controls.BindableObject target, string category)
    {
        target.SetValue(CategoryProperty, category);
    }

    /// <summary>
    /// Returns null when the view has no Page ancestor, or when the nearest Page has neither Screen
    /// nor a non-empty ScreenName. Example: a ContentView inside a Grid inside a Page whose
    /// ScreenName is "Home" and whose Screen is null returns "Home".
    /// </summary>
    public static string? GetScreenNameForContentView(ContentView view)
    {
        // work up the parent chain to get the first page
        var parent = view.Parent;
        while (parent is not null)
        {
            // Only the nearest Page ancestor is consulted; every exit inside this block ends the
            // walk.
            if (parent is Page page)
            {
                var screen = GetScreen(page);
                // A page's Screen takes precedence over its ScreenName.
                if (screen != null)
                {
                    return screen.Name;
                }

                var screenName = PageAnalytics.GetScreenName(page);
                // An empty or null ScreenName stops the search and returns null, even if an outer
                // Page has a name set.
                if (string.IsNullOrEmpty(screenName))
                {
                    break;
                }

                return screenName;
            }

            parent = parent.Parent;
        }

        return null;
    }

    private static void ScreenNamePropertyChanged(BindableObject bindable, object oldValue, object newValue)
    {
        // Attached to a non-Page element, the property is stored but has no analytics effect.
        var page = bindable as Page;
        if (page is null)
        {
            return;
        }

        var screenBehavior = page.GetScreenAnalyticsBehavior();
        screenBehavior.ScreenName = (string)newValue;
    }

    private static void ScreenPropertyChanged(BindableObject bindable, object oldValue, object newValue)
    {
        var page = bindable as Page;
        if (page is null)
        {
            return;
        }

        var screenBehavior = page.GetScreenAnalyticsBehavior();
        screenBehavior.Screen = (ScreenBase)newValue;
    }

    private static void SkipFirstScreenViewPropertyChanged(BindableObject bindable, object oldValue, object newValue)
    {
        var page = bindable as Page;
        if (page is null)
        {
            return;
        }

        var screenBehavior = page.GetScreenAnalyticsBehavior();
        screenBehavior.SkipFirstScreenView = (bool)newValue;
    }

    private static void CategoryPropertyChanged(BindableObject bindable, object oldValue, object newValue)
    {
        var page = bindable as Page;
        if (page is null)
        {
            return;
        }

        var screenBehavior = page.GetScreenAnalyticsBehavior();
        screenBehavior.Category = (string)newValue;
    }

    /// <summary>
    /// Returns the existing ScreenAnalyticsBehavior when one is attached, otherwise creates and
    /// attaches a new one. This keeps all four properties on one behavior instance per page.
    /// </summary>
    private static ScreenAnalyticsBehavior GetScreenAnalyticsBehavior(this Page page)
    {
        var behaviors = page.Behaviors;
        var behavior = behaviors.OfType<ScreenAnalyticsBehavior>().FirstOrDefault();
        if (behavior != null)
        {
            return behavior;
        }

        behavior = new ScreenAnalyticsBehavior();
        page.Behaviors.Add(behavior);

        return behavior;
    }
}
