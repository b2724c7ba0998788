/*
 * A reusable settings row, built on Grid, whose text, element id, image and async command are
 * bindable properties that a parent page can set or bind in XAML. Its constructor loads the row's
 * XAML layout.
 */
namespace EveryDollar.Domains.Profile.Pages.Views;

using CommunityToolkit.Mvvm.Input;

public partial class SmartMoneySettingsRow : Grid
{
    /// <summary>
    /// Registered with no default value, so Text reads null until it is set or bound.
    /// </summary>
    public static readonly BindableProperty TextProperty =
        BindableProperty.Create(
            nameof(Text),
            typeof(string),
            typeof(SmartMoneySettingsRow));

    public static readonly BindableProperty ElementIdProperty =
        BindableProperty.Create(
            nameof(ElementId),
            typeof(string),
            typeof(SmartMoneySettingsRow));

    public static readonly BindableProperty ImageSourceProperty =
        BindableProperty.Create(
            nameof(ImageSource),
            typeof(ImageSource),
            typeof(SmartMoneySettingsRow));

    /// <summary>
    /// Typed as IAsyncRelayCommand, so this property only accepts async relay commands from
    /// CommunityToolkit.Mvvm, not any ICommand.
    /// </summary>
    public static readonly BindableProperty CommandProperty =
        BindableProperty.Create(
            nameof(Command),
            typeof(IAsyncRelayCommand),
            typeof(SmartMoneySettingsRow));

    public SmartMoneySettingsRow()
    {
        // Builds the child elements declared in the matching XAML. The properties below only store
        // values and run no code of their own when they change.
        this.InitializeComponent();
    }

    public string Text
    {
        get => (string)this.GetValue(TextProperty);
        set => this.SetValue(TextProperty, value);
    }

    public string ElementId
    {
        get => (string)this.GetValue(ElementIdProperty);
        set => this.SetValue(ElementIdProperty, value);
    }

    public ImageSource ImageSource
    {
        get => (ImageSource)this.GetValue(ImageSourceProperty);
        set => this.SetValue(ImageSourceProperty, value);
    }

    public IAsyncRelayCommand Command
    {
        // Returns null when no command has been set or bound.
        get => (IAsyncRelayCommand)this.GetValue(CommandProperty);
        set => this.SetValue(CommandProperty, value);
    }
}
