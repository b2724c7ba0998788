/*
 * Shows a bottom sheet page through Shell navigation. ShowAsync builds the options and passes them
 * as a navigation parameter keyed "BottomSheetOptions". The QueryProperty attribute then routes
 * that parameter to the BottomSheetOptions setter, which copies each value into the page's
 * properties, swaps the page content for the body and stores the two callbacks. The Close and
 * Execute commands generated from the RelayCommand methods hand those callbacks a function that
 * pops the page, or pop it themselves when no callback was given.
 */
using Lorrivik.DesignSystem.Mobile.Symbols;
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Shared.ErrorHandling;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific;
using Page = Microsoft.Maui.Controls.Page;

namespace EveryDollar.Shared.Controls.BottomSheet;

[QueryProperty(nameof(BottomSheetOptions), "BottomSheetOptions")]
public partial class BottomSheetModal : ContentPage
{
    /// <summary>
    /// These defaults hold only until BottomSheetOptions is assigned, and the setter reapplies the
    /// same fallback when the option is null.
    /// </summary>
    public static readonly BindableProperty FirstIconProperty =
        BindableProperty.Create(nameof(FirstIcon), typeof(string), typeof(BottomSheetModal), "everydollar_logo");

    public static readonly BindableProperty SecondIconProperty =
        BindableProperty.Create(nameof(SecondIcon), typeof(string), typeof(BottomSheetModal), null);

    public static readonly BindableProperty HeaderProperty =
        BindableProperty.Create(nameof(Header), typeof(string), typeof(BottomSheetModal), null);

    public static readonly BindableProperty FormattedHeaderProperty =
        BindableProperty.Create(nameof(FormattedHeader), typeof(FormattedString), typeof(BottomSheetModal), null);

    public static readonly BindableProperty SubHeaderProperty =
        BindableProperty.Create(nameof(SubHeader), typeof(string), typeof(BottomSheetModal), null);

    public static readonly BindableProperty FormattedSubHeaderProperty =
        BindableProperty.Create(nameof(FormattedSubHeader), typeof(FormattedString), typeof(BottomSheetModal), null);

    public static readonly BindableProperty ActionTextProperty =
        BindableProperty.Create(nameof(ActionText), typeof(string), typeof(BottomSheetModal), "OK");

    public static readonly BindableProperty IsActionEnabledProperty =
        BindableProperty.Create(nameof(IsActionEnabled), typeof(bool), typeof(BottomSheetModal), true);

    /// <summary>
    /// Starts as the type's default value, which is the same value GetValueOrDefault gives in the
    /// setter when no appearance is supplied.
    /// </summary>
    public static readonly BindableProperty ActionAppearanceProperty =
        BindableProperty.Create(nameof(ActionAppearance), typeof(RdsButtonAppearance), typeof(BottomSheetModal), default(RdsButtonAppearance));

    public BottomSheetModal()
    {
        InitializeComponent();
    }

    public string FirstIcon
    {
        get => (string)GetValue(FirstIconProperty);
        set => SetValue(FirstIconProperty, value);
    }

    public string SecondIcon
    {
        get => (string)GetValue(SecondIconProperty);
        set => SetValue(SecondIconProperty, value);
    }

    public string Header
    {
        get => (string)GetValue(HeaderProperty);
        set => SetValue(HeaderProperty, value);
    }

    public FormattedString FormattedHeader
    {
        get => (FormattedString)GetValue(FormattedHeaderProperty);
        set => SetValue(FormattedHeaderProperty, value);
    }

    public string SubHeader
    {
        get => (string)GetValue(SubHeaderProperty);
        set => SetValue(SubHeaderProperty, value);
    }

    public FormattedString FormattedSubHeader
    {
        get => (FormattedString)GetValue(FormattedSubHeaderProperty);
        set => SetValue(FormattedSubHeaderProperty, value);
    }

    public string ActionText
    {
        get => (string)GetValue(ActionTextProperty);
        set => SetValue(ActionTextProperty, value);
    }

    public bool IsActionEnabled
    {
        get => (bool)GetValue(IsActionEnabledProperty);
        set => SetValue(IsActionEnabledProperty, value);
    }

    public RdsButtonAppearance ActionAppearance
    {
        get => (RdsButtonAppearance)GetValue(ActionAppearanceProperty);
        set => SetValue(ActionAppearanceProperty, value);
    }

    /// <summary>
    /// Body is a plain property rather than a bindable one, so bindings learn of a change only
    /// through the explicit OnPropertyChanged call in the setter.
    /// </summary>
    public ContentView Body { get; set; }

    /// <summary>
    /// The callback is invoked with ClosePageAsync, so it decides whether and when the page is
    /// popped.
    /// </summary>
    private OnCloseAction OnClose { get; set; }

    private OnCloseAction OnExecute { get; set; }

    public BottomSheetModalOptions BottomSheetOptions
    {
        // Reading throws, so the options object is never kept; only the values copied out of it
        // remain.
        private get => throw new InvalidOperationException();
        set
        {
            FirstIcon = value.FirstIcon ?? "everydollar_logo";
            SecondIcon = value.SecondIcon;
            Header = value.Header;
            FormattedHeader = value.FormattedHeader;
            SubHeader = value.SubHeader;
            FormattedSubHeader = value.FormattedSubHeader;
            Body = value.Body;
            // Replaces whatever content InitializeComponent set with the supplied body, so a null
            // Body leaves the page without content.
            Content = Body;
            ActionText = value.ActionText ?? "OK";
            ActionAppearance = value.ActionAppearance.GetValueOrDefault();
            OnClose = value.OnClose;
            // Falls back to OnClose, so a sheet configured with only a close callback runs that
            // same callback from its action button.
            OnExecute = value.OnExecute ?? value.OnClose;

            // SetValue already notifies for the bindable properties when their values change, but
            // Body depends on this explicit notification.
            OnPropertyChanged(nameof(FirstIcon));
            OnPropertyChanged(nameof(SecondIcon));
            OnPropertyChanged(nameof(Header));
            OnPropertyChanged(nameof(FormattedHeader));
            OnPropertyChanged(nameof(SubHeader));
            OnPropertyChanged(nameof(FormattedSubHeader));
            OnPropertyChanged(nameof(Body));
            OnPropertyChanged(nameof(ActionText));
            OnPropertyChanged(nameof(ActionAppearance));
        }
    }

    /// <summary>
    /// configure runs synchronously on a fresh builder before Build. The returned task finishes
    /// when navigation to the sheet completes, not when the sheet closes.
    /// </summary>
    public static async Task ShowAsync(Action<BottomSheetModalOptionsBuilder> configure)
    {
        var builder = new BottomSheetModalOptionsBuilder();

        configure(builder);

        var options = builder.Build();

        var parameters = new Dictionary<string, object>
        {
            { nameof(BottomSheetOptions), options }
        };

        await Shell.Current.GoToAsync(nameof(BottomSheetModal), parameters);
    }

    protected static async Task ClosePageAsync()
    {
        // ".." navigates back one level, popping this page, and the navigation runs inside the
        // shared error-handling helper.
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () => { await Shell.Current.GoToAsync(".."); });
    }

    [RelayCommand]
    protected virtual async Task CloseAsync(CancellationToken cancellationToken)
    {
        // With no close callback, closing simply pops the page.
        if (OnClose == null)
        {
            await ClosePageAsync();
            return;
        }

        // The callback must call the function it receives, or the sheet stays open after the close
        // command runs.
        await OnClose(ClosePageAsync);
    }

    [RelayCommand]
    protected virtual async Task ExecuteAsync(CancellationToken cancellationToken)
    {
        // This branch is reached only when both OnExecute and OnClose were null in the options.
        if (OnExecute == null)
        {
            await ClosePageAsync();
            return;
        }

        await OnExecute(ClosePageAsync);
    }
}
