/*
 * Base for analytics behaviors on views: it holds an ElementId naming the tracked element, formats
 * identifiers in spaced sentence case, and resolves the screen name from an element's nearest
 * page. Derived behaviors call these when a gesture fires, and lookup failures are logged and
 * return null instead of throwing.
 */
using System.Text;
using Microsoft.Maui.Controls;
using Lorrivik.Logging.Core;

namespace Lorrivik.LorrivikPlus.Maui.Analytics.Behaviors;

public abstract partial class AnalyticsBehaviorBase<T> : Behavior<T> where T : View
{
    public static readonly BindableProperty ElementIdProperty =
        BindableProperty.CreateAttached("ElementId", typeof(string), typeof(AnalyticsBehaviorBase<T>), null,
            propertyChanged: OnElementIdChanged);

    private T? bindable;

    public string ElementId
    {
        get => (string)GetValue(ElementIdProperty);
        set => SetValue(ElementIdProperty, value);
    }

    /// <summary>
    /// Capitalises the first character and inserts a space before each later uppercase letter not
    /// already preceded by a space, so "homeScreen" becomes "Home Screen" and "ABC" becomes "A B
    /// C".
    /// </summary>
    protected static string ToSentenceCase(string str)
    {
        if (string.IsNullOrEmpty(str))
            return string.Empty;

        var sentence = new StringBuilder();
        sentence.Append(char.ToUpper(str[0]));
        for (var i = 1; i < str.Length; i++)
        {
            var letter = str[i];
            if (char.IsUpper(letter) && str[i - 1] != ' ') sentence.Append(' ');
            sentence.Append(letter);
        }

        return sentence.ToString();
    }

    protected override void OnDetachingFrom(T bindable)
    {
        // Clears the behavior's binding context and stops mirroring the view's context, so
        // bindings on the behavior no longer follow the detached view.
        BindingContext = null;
        bindable.BindingContextChanged -= BindableOnBindingContextChanged;
        base.OnDetachingFrom(bindable);
    }

    private void BindableOnBindingContextChanged(object sender, EventArgs e)
    {
        BindingContext = ((View)sender).BindingContext;
    }

    /// <summary>
    /// Only the nearest ancestor page is consulted. Its Screen name wins, then its screen-name
    /// string. If both are missing or no page is found, a not-initialized error is logged. Any
    /// exception during the walk is logged as a critical error, and both paths return null.
    /// </summary>
    protected string? GetScreenName(Element element)
    {
        Page? parentPage = null;
        try
        {
            var parent = element.Parent;
            do
            {
                parentPage = parent as Page;
                if (parentPage != null)
                {
                    var screen = PageAnalytics.GetScreen(parentPage);
                    if (screen != null) return screen.Name;
                    var page = PageAnalytics.GetScreenName(parentPage);
                    if (string.IsNullOrEmpty(page)) break;
                    return page;
                }

                parent = parent.Parent;
            } while (parent != null);
        }
        catch (Exception e)
        {
            new TapGestureAnalyticsCriticalError
            {
                ElementId = ElementId,
                PageFullName = parentPage?.GetType().FullName,
                Error = e.ToString()
            }.LogError();
            return null;
        }

        new TapGestureAnalyticsNotInitializedError
        {
            ElementId = ElementId,
            PageFullName = parentPage?.GetType().FullName,
        }.LogError();

        return null;
    }
}
