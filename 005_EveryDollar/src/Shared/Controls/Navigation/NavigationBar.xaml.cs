using EveryDollar.Shared.ErrorHandling;
using Lorrivik.Logging.Core;
using Lorrivik.Logging.Loggers.Mobile.Events;

namespace EveryDollar.Shared.Controls.Navigation;

/// <summary>
/// App Level Common Navigation Bar
/// </summary>
public partial class NavigationBar
{
    /// <summary>
    /// Screen Name of Where Where Navigation Bar is used
    /// </summary>
    public static readonly BindableProperty ScreenNameProperty =
        BindableProperty.Create(
            nameof(ScreenName),
            typeof(string),
            typeof(string),
            null,
            BindingMode.TwoWay);

    /// <summary>
    /// The Screen Name for the Page that the Navigation Bar is used in
    /// </summary>
    public string? ScreenName
    {
        get => (string?)GetValue(ScreenNameProperty);
        set => SetValue(ScreenNameProperty, value);
    }

    /// <summary>
    /// Title of the Screen it is being used
    /// </summary>
    public static readonly BindableProperty TitleProperty =
        BindableProperty.Create(
            nameof(Title),
            typeof(string),
            typeof(string),
            null,
            BindingMode.TwoWay);

    /// <summary>
    /// The Header Title for the Screen that it is being used
    /// </summary>
    public string? Title
    {
        get => (string?)GetValue(TitleProperty);
        set => SetValue(TitleProperty, value);
    }

    /// <summary>
    /// Default Constructor for NavigationBar Control
    /// </summary>
    public NavigationBar()
    {
        InitializeComponent();
        // Binds the control to itself so the XAML Title binding reads this control's own property;
        // any BindingContext a page sets later replaces this.
        BindingContext = this;
    }

    #region Events

    private async void NavigateBack(object sender, EventArgs e)
    {
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(() =>
        {
            // Logs the tap before navigating, using the back image's AutomationId as the element
            // name; ScreenName can be null when the page does not set it.
            LoggingExtensions.Track(new ElementTapped { Screen = ScreenName, Element = BackButtonRef.AutomationId });
            // PopAsync is posted to the main thread and not awaited, so the handler returns at
            // once and errors from the pop itself are not seen by the error handler.
            MainThread.BeginInvokeOnMainThread(() => Navigation.PopAsync());
            return Task.CompletedTask;
        });
    }

    #endregion
}
