// Stand-in for CommunityToolkit.Maui's Expander (not served): shows its Header and, while
// IsExpanded, its Content below it; a tap on the header toggles IsExpanded.
namespace CommunityToolkit.Maui.Core
{
    public class ExpandedChangedEventArgs : EventArgs
    {
        public ExpandedChangedEventArgs(bool isExpanded) => IsExpanded = isExpanded;

        public bool IsExpanded { get; }
    }
}

namespace CommunityToolkit.Maui.Views
{
    using CommunityToolkit.Maui.Core;

    [ContentProperty(nameof(Content))]
    public class Expander : ContentView
    {
        public static readonly BindableProperty HeaderProperty =
            BindableProperty.Create(nameof(Header), typeof(View), typeof(Expander), propertyChanged: OnHeaderChanged);

        public static new readonly BindableProperty ContentProperty =
            BindableProperty.Create(nameof(Content), typeof(View), typeof(Expander), propertyChanged: OnContentChanged);

        public static readonly BindableProperty IsExpandedProperty =
            BindableProperty.Create(nameof(IsExpanded), typeof(bool), typeof(Expander), false, BindingMode.TwoWay, propertyChanged: OnIsExpandedChanged);

        private readonly ContentView headerHost = new();
        private readonly ContentView contentHost = new() { IsVisible = false };

        public Expander()
        {
            var tap = new TapGestureRecognizer();
            tap.Tapped += (_, _) => IsExpanded = !IsExpanded;
            headerHost.GestureRecognizers.Add(tap);
            // The header always sits above the content. This stub has no Direction property,
            // unlike the toolkit's Expander, which can place the content above the header.
            base.Content = new VerticalStackLayout { Spacing = 0, Children = { headerHost, contentHost } };
        }

        public event EventHandler<ExpandedChangedEventArgs>? ExpandedChanged;

        public View? Header
        {
            get => (View?)GetValue(HeaderProperty);
            set => SetValue(HeaderProperty, value);
        }

        public new View? Content
        {
            get => (View?)GetValue(ContentProperty);
            set => SetValue(ContentProperty, value);
        }

        public bool IsExpanded
        {
            get => (bool)GetValue(IsExpandedProperty);
            set => SetValue(IsExpandedProperty, value);
        }

        private static void OnHeaderChanged(BindableObject bindable, object oldValue, object newValue) =>
            ((Expander)bindable).headerHost.Content = (View?)newValue;

        private static void OnContentChanged(BindableObject bindable, object oldValue, object newValue) =>
            ((Expander)bindable).contentHost.Content = (View?)newValue;

        private static void OnIsExpandedChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var expander = (Expander)bindable;
            expander.contentHost.IsVisible = (bool)newValue;
            expander.ExpandedChanged?.Invoke(expander, new ExpandedChangedEventArgs((bool)newValue));
        }
    }
}
