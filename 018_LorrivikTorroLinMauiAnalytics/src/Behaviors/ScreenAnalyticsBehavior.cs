/*
 * Tracks a screen-view analytics event each time the attached page appears. The screen comes from
 * the Screen object if one is set, otherwise from ScreenName and Category wrapped in a private
 * screen record. With neither, an error is logged. The page's AutomationId is filled from the
 * screen name at attach time and when either property changes later, but only while it is still
 * null. Exceptions raised while tracking are logged and do not propagate out of the Appearing
 * handler.
 */
using Lorrivik.Logging.Core;
using Lorrivik.Logging.Loggers.Mobile;

namespace Lorrivik.LorrivikPlus.Maui.Analytics.Behaviors;

public class ScreenAnalyticsBehavior : Behavior<Page>
{
    public static readonly BindableProperty SkipFirstScreenViewProperty = BindableProperty.Create(
        "SkipFirstScreenView",
        typeof(bool),
        typeof(ScreenAnalyticsBehavior),
        null);

    public static readonly BindableProperty ScreenNameProperty =
        BindableProperty.Create("ScreenName",
            typeof(string),
            typeof(ScreenAnalyticsBehavior),
            null,
            propertyChanged: ScreenNamePropertyChanged);

    public static readonly BindableProperty ScreenProperty =
        BindableProperty.Create("Screen",
            typeof(ScreenBase),
            typeof(ScreenAnalyticsBehavior),
            null,
            propertyChanged: ScreenPropertyChanged);

    public static readonly BindableProperty CategoryProperty =
        BindableProperty.Create("Category",
            typeof(string),
            typeof(ScreenAnalyticsBehavior),
            null);

    private Page? page;
    /// <summary>
    /// Turns false only when an appearance is actually skipped, so at most one appearance is ever
    /// skipped per behavior instance.
    /// </summary>
    private bool firstScreenView = true;

    public bool SkipFirstScreenView
    {
        get => (bool)GetValue(SkipFirstScreenViewProperty);
        set => SetValue(SkipFirstScreenViewProperty, value);
    }

    public string ScreenName
    {
        get => (string)GetValue(ScreenNameProperty);
        set => SetValue(ScreenNameProperty, value);
    }

    public ScreenBase Screen
    {
        get => (ScreenBase)GetValue(ScreenProperty);
        set => SetValue(ScreenProperty, value);
    }

    public string Category
    {
        get => (string)GetValue(CategoryProperty);
        set => SetValue(CategoryProperty, value);
    }

    protected override void OnAttachedTo(Page bindable)
    {
        page = bindable;
        // An AutomationId already set on the page is kept. Otherwise the Screen's name takes
        // precedence over ScreenName.
        if (page.AutomationId == null)
            page.AutomationId = Screen != null ? Screen.Name : ScreenName;
        page.Appearing += OnPageAppearing;
        base.OnAttachedTo(bindable);
    }

    protected override void OnDetachingFrom(Page bindable)
    {
        page.Appearing -= OnPageAppearing;
        base.OnDetachingFrom(bindable);
    }

    private static void ScreenNamePropertyChanged(BindableObject bindable, object oldvalue, object newvalue)
    {
        var behavior = bindable as ScreenAnalyticsBehavior;
        // Before attachment there is no page, so a value set early takes effect only through
        // OnAttachedTo.
        if (behavior is not null && behavior.page is not null)
        {
            var page = behavior.page;
            page.AutomationId ??= (string)newvalue;
        }
    }

    private static void ScreenPropertyChanged(BindableObject bindable, object oldvalue, object newvalue)
    {
        var behavior = bindable as ScreenAnalyticsBehavior;
        if (behavior is not null && behavior.page is not null)
        {
            var page = behavior.page;
            page.AutomationId ??= ((ScreenBase)newvalue).Name;
        }
    }

    /// <summary>
    /// Adapts a plain name and category to ScreenBase so the string-based configuration reports a
    /// view the same way a Screen object does. It adds no event properties.
    /// </summary>
    private record BehaviorScreen : ScreenBase
    {
        private readonly string name;

        public BehaviorScreen(string name, string category)
        {
            this.name = name;
            Category = category;
        }

        protected override string GetScreenName()
        {
            return name;
        }

        protected override IEnumerable<(string, Func<object?>)> EventPropertyGetters()
        {
            yield break;
        }
    }

    private void OnPageAppearing(object? sender, EventArgs args)
    {
        try
        {
            // With SkipFirstScreenView true, the first appearance only clears the flag, and the
            // second and later appearances are tracked.
            if (SkipFirstScreenView && firstScreenView)
            {
                firstScreenView = false;
                return;
            }

            if (Screen is not null)
                Screen.Viewed();
            else if (!string.IsNullOrEmpty(ScreenName))
                new BehaviorScreen(ScreenName, Category).Viewed();
            else
                new PageScreenNotSetError { PageFullName = page!.GetType().FullName }.LogError();
        }
        catch (Exception e)
        {
            e.LogException();
        }
    }
}
