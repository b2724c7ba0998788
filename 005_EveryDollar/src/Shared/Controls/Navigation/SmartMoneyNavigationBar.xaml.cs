/*
 * Provides a three-column navigation bar whose title, back text, button visibility, progress
 * counts, close icon and commands are all bindable properties. The back and close commands both
 * default to the same static navigate-back routine, which runs inside the shared error handler.
 * Whenever back, close or progress visibility changes, the progress bar is moved within the grid
 * so it fills the space the hidden buttons leave. The constructor does this placement once, after
 * the XAML is loaded.
 */
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Shared.ErrorHandling;

namespace EveryDollar.Shared.Controls.Navigation;

public partial class SmartMoneyNavigationBar : Grid
{
    public SmartMoneyNavigationBar()
    {
        // InitializeComponent creates ProgressBarRef from the XAML, so it has to run before the
        // layout call below touches it.
        InitializeComponent();

        // Set initial layout state
        UpdateProgressBarLayout();
    }

    public static readonly BindableProperty TitleProperty = BindableProperty.Create(
        nameof(Title),
        typeof(string),
        typeof(SmartMoneyNavigationBar),
        defaultValue: string.Empty);

    public string Title
    {
        get => (string)GetValue(TitleProperty);
        set => SetValue(TitleProperty, value);
    }

    public static readonly BindableProperty BackTextProperty = BindableProperty.Create(
        nameof(BackText),
        typeof(string),
        typeof(SmartMoneyNavigationBar),
        defaultValue: string.Empty);

    public string BackText
    {
        get => (string)GetValue(BackTextProperty);
        set => SetValue(BackTextProperty, value);
    }

    public static readonly BindableProperty IsBackTextVisibleProperty = BindableProperty.Create(
        nameof(IsBackTextVisible),
        typeof(bool),
        typeof(SmartMoneyNavigationBar),
        defaultValue: false);

    public bool IsBackTextVisible
    {
        get => (bool)GetValue(IsBackTextVisibleProperty);
        set => SetValue(IsBackTextVisibleProperty, value);
    }

    /// <summary>
    /// Back and close both start visible, so with no bindings the progress bar sits alone in the
    /// middle column.
    /// </summary>
    public static readonly BindableProperty IsBackVisibleProperty = BindableProperty.Create(
        nameof(IsBackVisible),
        typeof(bool),
        typeof(SmartMoneyNavigationBar),
        defaultValue: true);

    public bool IsBackVisible
    {
        get => (bool)GetValue(IsBackVisibleProperty);
        set => SetValue(IsBackVisibleProperty, value);
    }

    public static readonly BindableProperty IsCloseVisibleProperty = BindableProperty.Create(
        nameof(IsCloseVisible),
        typeof(bool),
        typeof(SmartMoneyNavigationBar),
        defaultValue: true);

    public bool IsCloseVisible
    {
        get => (bool)GetValue(IsCloseVisibleProperty);
        set => SetValue(IsCloseVisibleProperty, value);
    }
    
    public static readonly BindableProperty IsProgressVisibleProperty = BindableProperty.Create(
        nameof(IsProgressVisible),
        typeof(bool),
        typeof(SmartMoneyNavigationBar),
        defaultValue: false);

    public bool IsProgressVisible
    {
        get => (bool)GetValue(IsProgressVisibleProperty);
        set => SetValue(IsProgressVisibleProperty, value);
    }

    public static readonly BindableProperty CurrentProgressProperty = BindableProperty.Create(
        nameof(CurrentProgress),
        typeof(int),
        typeof(SmartMoneyNavigationBar),
        defaultValue: 0);

    public int CurrentProgress
    {
        get => (int)GetValue(CurrentProgressProperty);
        set => SetValue(CurrentProgressProperty, value);
    }

    public static readonly BindableProperty TotalProgressProperty = BindableProperty.Create(
        nameof(TotalProgress),
        typeof(int),
        typeof(SmartMoneyNavigationBar),
        defaultValue: 0);

    public int TotalProgress
    {
        get => (int)GetValue(TotalProgressProperty);
        set => SetValue(TotalProgressProperty, value);
    }

    public static readonly BindableProperty CloseImageSourceProperty = BindableProperty.Create(
        nameof(CloseImageSource),
        typeof(string),
        typeof(SmartMoneyNavigationBar),
        defaultValue: "close_no_padding");

    public string CloseImageSource
    {
        get => (string)GetValue(CloseImageSourceProperty);
        set => SetValue(CloseImageSourceProperty, value);
    }

    public static readonly BindableProperty CloseElementIdProperty = BindableProperty.Create(
        nameof(CloseElementId),
        typeof(string),
        typeof(SmartMoneyNavigationBar),
        defaultValue: "CloseButton");

    public string CloseElementId
    {
        get => (string)GetValue(CloseElementIdProperty);
        set => SetValue(CloseElementIdProperty, value);
    }

    /// <summary>
    /// The default value is one AsyncRelayCommand built once when the type loads, so every bar that
    /// binds no CloseCommand of its own shares that instance and its running state. By default,
    /// Close simply navigates back, just as Back does.
    /// </summary>
    public static readonly BindableProperty CloseCommandProperty = BindableProperty.Create(
        nameof(CloseCommand),
        typeof(IAsyncRelayCommand),
        typeof(SmartMoneyNavigationBar),
        defaultValue: new AsyncRelayCommand(OnBack));

    public IAsyncRelayCommand CloseCommand
    {
        get => (IAsyncRelayCommand)GetValue(CloseCommandProperty);
        set => SetValue(CloseCommandProperty, value);
    }

    /// <summary>
    /// This default is a separate shared instance from the close default, though both wrap the same
    /// OnBack routine.
    /// </summary>
    public static readonly BindableProperty BackCommandProperty = BindableProperty.Create(
        nameof(BackCommand),
        typeof(IAsyncRelayCommand),
        typeof(SmartMoneyNavigationBar),
        defaultValue: new AsyncRelayCommand(OnBack));

    public IAsyncRelayCommand BackCommand
    {
        get => (IAsyncRelayCommand)GetValue(BackCommandProperty);
        set => SetValue(BackCommandProperty, value);
    }

    /// <summary>
    /// Static because the static default-value initializers refer to it. It reads no instance
    /// state, so it behaves the same for whichever bar triggered it.
    /// </summary>
    private static async Task OnBack()
    {
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
        {
            // Shell.Current is null when the app has no Shell, so navigation falls back to popping
            // the main page's navigation stack.
            if (Shell.Current == null)
            {
                await Application.Current.MainPage.Navigation.PopAsync();
            }
            else
            {
                // The relative route ".." moves one level up from the current Shell location.
                await Shell.Current.GoToAsync(new ShellNavigationState(".."));
            }
        });
    }

    /// <summary>
    /// Calls the base first so bindings still see every change, then redoes the layout only for the
    /// three visibility flags. Other properties, such as the progress counts, don't affect
    /// placement.
    /// </summary>
    protected override void OnPropertyChanged(string propertyName = null)
    {
        base.OnPropertyChanged(propertyName);
        
        if (propertyName == nameof(IsBackVisible) ||
            propertyName == nameof(IsCloseVisible) ||
            propertyName == nameof(IsProgressVisible))
        {
            UpdateProgressBarLayout();
        }
    }

    private void UpdateProgressBarLayout()
    {
        // Placement is only worked out while the bar is visible. A change to IsVisible alone is
        // not one of the watched properties, so it does not trigger this method.
        if (!IsVisible) return;

        // Column 0 holds back, 1 the middle and 2 close. Example: IsBackVisible false and
        // IsCloseVisible true gives column 0 with span 2, covering the back slot and the middle
        // while close keeps column 2. With both hidden the bar runs across all three columns.
        if (!IsBackVisible && !IsCloseVisible)
        {
            // Span across all columns
            ProgressBarRef.SetValue(ColumnProperty, 0);
            ProgressBarRef.SetValue(ColumnSpanProperty, 3);
        }
        else if (!IsBackVisible)
        {
            // Start at the back button position but span multiple columns
            ProgressBarRef.SetValue(ColumnProperty, 0);
            ProgressBarRef.SetValue(ColumnSpanProperty, 2);
        }
        else if (!IsCloseVisible)
        {
            // Span multiple columns starting from middle
            ProgressBarRef.SetValue(ColumnProperty, 1);
            // Back keeps column 0, and the bar takes the middle plus the freed close column.
            ProgressBarRef.SetValue(ColumnSpanProperty, 2);
        }
        else
        {
            // Default: Start at column 1, span 1 column
            ProgressBarRef.SetValue(ColumnProperty, 1);
            ProgressBarRef.SetValue(ColumnSpanProperty, 1);
        }
    }
}
