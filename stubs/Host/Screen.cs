// The phone's screen as text: the current page's labels, entries, buttons and list items, one a
// line; each that can be used gets a handle (b1 to tap, e1 to type into, i1 a list item to tap).
using System.Collections;
using System.Reflection;
using System.Text;

namespace Host;

sealed class Screen
{
    readonly Dictionary<string, Action<string>> handles = [];
    readonly Dictionary<string, Element> elements = [];
    readonly StringBuilder text = new();

    /// <summary>The page the person sees: the top modal page, else the root page's current page.</summary>
    public static Page CurrentPage(Window window)
    {
        var page = window.Page?.Navigation.ModalStack.LastOrDefault() ?? window.Page;
        while (true)
        {
            var inner = page switch
            {
                // A tab's page is made when first shown, as the phone's tab bar does.
                Shell shell => shell.CurrentPage ?? (shell.CurrentItem?.CurrentItem?.CurrentItem as IShellContentController)?.GetOrCreateContent(),
                NavigationPage navigation => navigation.CurrentPage,
                TabbedPage tabs => tabs.CurrentPage,
                FlyoutPage flyout => flyout.Detail,
                _ => null,
            };
            if (inner is null || inner == page) return page;
            page = inner;
        }
    }

    public string Render(Window window)
    {
        handles.Clear();
        elements.Clear();
        text.Clear();
        var page = CurrentPage(window);
        if (page is null) return "(no page)\n";
        text.AppendLine($"== {page.GetType().Name}{(string.IsNullOrEmpty(page.Title) ? "" : $": {page.Title}")} ==");
        if (window.Page is Shell { CurrentItem: { } tabs } shell)
        {
            text.AppendLine($"route: {shell.CurrentState?.Location}");
            foreach (var tab in tabs.Items.Where(t => t.IsVisible))
            {
                Line($"tab {tab.Title}{(tab == tabs.CurrentItem ? " *" : "")}", "b", _ => tabs.CurrentItem = tab);
            }
        }
        foreach (var item in page.ToolbarItems)
        {
            Line($"toolbar {item.Text}", "b", _ => ((IMenuItemController)item).Activate());
        }
        Walk(page);
        return text.ToString();
    }

    /// <summary>Taps the element (<paramref name="input"/> null) or types into it; false for an unknown handle.</summary>
    public bool Use(string handle, string input)
    {
        if (!handles.TryGetValue(handle, out var use)) return false;
        use(input);
        return true;
    }

    /// <summary>The element shown with a handle of its own (one with insides, e.g. a list row), or null.</summary>
    public Element ElementOf(string handle) => elements.GetValueOrDefault(handle);

    void Walk(Element element)
    {
        if (element is VisualElement { IsVisible: false }) return;
        var tap = element as View is { } view ? Tapper(view, view.GestureRecognizers) : null;
        switch (element)
        {
            case Label label:
                var spans = label.FormattedText?.Spans;
                var words = spans is null ? label.Text : string.Concat(spans.Select(s => s.Text));
                tap ??= spans?.Select(s => Tapper(label, s.GestureRecognizers)).FirstOrDefault(t => t is not null);
                if (!string.IsNullOrWhiteSpace(words)) Line(words, tap is null ? null : "b", tap);
                return;
            case IButton button:
                Line($"button {(element as Button)?.Text ?? (element as ImageButton)?.AutomationId ?? element.GetType().Name}{(element is VisualElement { IsEnabled: false } ? " (disabled)" : "")}", "b", _ =>
                {
                    button.Pressed();
                    button.Released();
                    button.Clicked();
                });
                return;
            case InputView input:
                var placeholder = (input as Entry)?.Placeholder ?? (input as Editor)?.Placeholder ?? (input as SearchBar)?.Placeholder;
                // As a person types: the field takes focus, gets the text, and loses focus when they move on.
                Line($"entry ({placeholder}) = {input.Text}", "e", value =>
                {
                    ((IView)input).IsFocused = true;
                    // The whole text lands in one assignment, so TextChanged is raised once with
                    // the final value, where a phone's keyboard changes the text a character at a
                    // time and raises it for each.
                    input.Text = value ?? "";
                    ((IView)input).IsFocused = false;
                });
                return;
            case Picker picker:
                Line($"picker {picker.Title} = {picker.SelectedItem} ({string.Join(", ", picker.Items)})", "e", value => picker.SelectedIndex = picker.Items.IndexOf(value));
                return;
            case CheckBox box:
                Line($"checkbox [{(box.IsChecked ? "x" : " ")}]", "b", _ => box.IsChecked = !box.IsChecked);
                return;
            case Switch toggle:
                Line($"switch [{(toggle.IsToggled ? "on" : "off")}]", "b", _ => toggle.IsToggled = !toggle.IsToggled);
                return;
            case ItemsView items:
                Items(items, items.ItemsSource, items.ItemTemplate, (item, _) =>
                {
                    if (items is SelectableItemsView { SelectionMode: not SelectionMode.None } selectable) selectable.SelectedItem = item;
                });
                if (items.ItemsSource?.Cast<object>().Any() != true && items.EmptyView is { } empty)
                {
                    if (empty is View emptyView) Walk(emptyView);
                    else Line(empty.ToString(), null, null);
                }
                return;
            case ListView list:
                Items(list, list.ItemsSource, list.ItemTemplate, (item, cell) =>
                    list.NotifyRowTapped(list.ItemsSource.Cast<object>().ToList().IndexOf(item), cell as Cell));
                return;
        }

        var children = ((IVisualTreeElement)element).GetVisualChildren().OfType<Element>().ToList();
        if (tap is not null) elements[Group("b", element.AutomationId ?? element.GetType().Name, tap, () => children.ForEach(Walk))] = element;
        else children.ForEach(Walk);
    }

    void Items(BindableObject container, IEnumerable source, DataTemplate template, Action<object, object> select)
    {
        // Grouped lists show their groups' items one after another.
        if (container is GroupableItemsView { IsGrouped: true } or ListView { IsGroupingEnabled: true })
        {
            source = source?.Cast<IEnumerable>().SelectMany(group => group.Cast<object>()).ToList();
        }
        foreach (var item in source ?? Array.Empty<object>())
        {
            var chosen = template is DataTemplateSelector selector ? selector.SelectTemplate(item, container) : template;
            // Content is built from the template for every item on each render, all at once, where
            // a phone's list builds rows only as they come into view and reuses them.
            var content = chosen?.CreateContent();
            var view = content is ViewCell cell ? cell.View : content as View;
            if (content is BindableObject bindable) bindable.BindingContext = item;
            var tap = view is null ? null : Tapper(view, view.GestureRecognizers);
            Group("i", view is null ? (content as TextCell)?.Text ?? item?.ToString() : "item", _ =>
            {
                select(item, content);
                tap?.Invoke(null);
            }, () => { if (view is not null) Walk(view); });
        }
    }

    /// <summary>One handle for an element with insides: on one line if nothing inside has a handle, else followed by its insides.</summary>
    string Group(string kind, string name, Action<string> use, Action walkInside)
    {
        var (start, count) = (text.Length, handles.Count);
        walkInside();
        var inside = text.ToString(start, text.Length - start);
        text.Length = start;
        var words = inside.Split('\n', StringSplitOptions.TrimEntries | StringSplitOptions.RemoveEmptyEntries);
        var plain = count == handles.Count;
        var handle = Line(plain ? string.Join(" | ", words.DefaultIfEmpty(name)) : name + ":", kind, use);
        if (!plain) text.Append(inside);
        return handle;
    }

    static Action<string> Tapper(View view, IEnumerable<IGestureRecognizer> recognizers)
    {
        var taps = recognizers.OfType<TapGestureRecognizer>().ToList();
        if (taps.Count == 0) return null;
        return _ =>
        {
            foreach (var tap in taps)
            {
                // The tap is raised as MAUI's own gesture handling raises it (the method is internal).
                var send = typeof(TapGestureRecognizer).GetMethod("SendTapped", BindingFlags.Instance | BindingFlags.NonPublic)!;
                // Every parameter after the view gets null, so a tap handler asking for the touch
                // position gets none, where on a phone the platform layer passes the point
                // touched.
                send.Invoke(tap, [view, .. new object[send.GetParameters().Length - 1]]);
            }
        };
    }

    string Line(string words, string kind, Action<string> use)
    {
        words = string.Join(' ', words.Split('\n', StringSplitOptions.TrimEntries));
        if (kind is null || use is null)
        {
            text.AppendLine("  " + words);
            return null;
        }
        var handle = kind + (handles.Keys.Count(k => k.StartsWith(kind)) + 1);
        handles[handle] = use;
        text.AppendLine($"  [{handle}] {words}");
        return handle;
    }
}
