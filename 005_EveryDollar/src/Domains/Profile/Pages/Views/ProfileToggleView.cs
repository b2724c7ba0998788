/*
 * Builds a settings row in code: a three-column grid holding an icon, a stack of title, subtitle
 * and a "Learn more" link, and a switch. The labels and the image bind to the view's own bindable
 * properties with the view as the source, so they follow Title, SubTitle, ImageSource and
 * IsHelpEnabled whatever the BindingContext is. Changes to the switch leave the view as the Toggle
 * event, and taps on the link leave it as HelpTapped. The switch state is read and written through
 * IsToggled or SetSwitch.
 */
namespace EveryDollar.Domains.Profile.Pages.Views;

/// <summary>
/// A settings row: optional icon, title, optional subtitle and help link, and a switch whose
/// changes are raised as Toggle.
/// </summary>
public class ProfileToggleView : ContentView
{
    public static readonly BindableProperty TitleProperty = BindableProperty.Create(nameof(Title), typeof(string), typeof(ProfileToggleView));
    public static readonly BindableProperty SubTitleProperty = BindableProperty.Create(nameof(SubTitle), typeof(string), typeof(ProfileToggleView));
    public static readonly BindableProperty ImageSourceProperty = BindableProperty.Create(nameof(ImageSource), typeof(string), typeof(ProfileToggleView));
    public static readonly BindableProperty IsHelpEnabledProperty = BindableProperty.Create(nameof(IsHelpEnabled), typeof(bool), typeof(ProfileToggleView));

    /// <summary>
    /// This is the only control kept in a field, because IsToggled, SetSwitch and the Toggled
    /// forwarding all reach it after construction.
    /// </summary>
    private readonly Switch toggle = new() { VerticalOptions = LayoutOptions.Center };

    public ProfileToggleView()
    {
        var title = new Label { FontAttributes = FontAttributes.Bold, VerticalOptions = LayoutOptions.Center };
        title.SetBinding(Label.TextProperty, new Binding(nameof(Title), source: this));
        var subTitle = new Label { FontSize = 12 };
        subTitle.SetBinding(Label.TextProperty, new Binding(nameof(SubTitle), source: this));
        var help = new Label { Text = "Learn more", FontSize = 12, TextDecorations = TextDecorations.Underline };
        // IsHelpEnabled defaults to false, so the link stays hidden until a page turns it on.
        help.SetBinding(IsVisibleProperty, new Binding(nameof(IsHelpEnabled), source: this));
        help.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => HelpTapped?.Invoke(this, EventArgs.Empty)) });
        var icon = new Image { HeightRequest = 24, WidthRequest = 24 };
        icon.SetBinding(Image.SourceProperty, new Binding(nameof(ImageSource), source: this));

        var grid = new Grid
        {
            Padding = 16,
            ColumnSpacing = 16,
            ColumnDefinitions = new ColumnDefinitionCollection(new ColumnDefinition(GridLength.Auto), new ColumnDefinition(GridLength.Star), new ColumnDefinition(GridLength.Auto)),
        };
        grid.Add(icon, 0, 0);
        grid.Add(new VerticalStackLayout { Children = { title, subTitle, help } }, 1, 0);
        grid.Add(toggle, 2, 0);
        // Re-raises the switch's change with this view as the sender; the ToggledEventArgs carry
        // the new value.
        toggle.Toggled += (_, e) => Toggle?.Invoke(this, e);
        Content = grid;
    }

    public event EventHandler<ToggledEventArgs>? Toggle;

    public event EventHandler? HelpTapped;

    public string Title { get => (string)GetValue(TitleProperty); set => SetValue(TitleProperty, value); }
    public string SubTitle { get => (string)GetValue(SubTitleProperty); set => SetValue(SubTitleProperty, value); }
    public string ImageSource { get => (string)GetValue(ImageSourceProperty); set => SetValue(ImageSourceProperty, value); }
    public bool IsHelpEnabled { get => (bool)GetValue(IsHelpEnabledProperty); set => SetValue(IsHelpEnabledProperty, value); }

    /// <summary>
    /// Writing a different value here or through SetSwitch changes the switch, which raises its
    /// Toggled event and so Toggle as well.
    /// </summary>
    public bool IsToggled { get => toggle.IsToggled; set => toggle.IsToggled = value; }

    /// <summary>
    /// Sets the switch to the stored value.
    /// </summary>
    public void SetSwitch(bool value) => toggle.IsToggled = value;
}
