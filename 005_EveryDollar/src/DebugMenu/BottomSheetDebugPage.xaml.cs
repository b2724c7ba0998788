/*
 * Shows a bottom sheet modal from a debug page through the navigation service that the app's
 * service provider supplies. Four bindable string properties hold icon, header and body values for
 * the page's bindings. One generated command builds a sheet from those values at the moment it
 * runs. The other shows a fixed warning sheet whose subheader has two styled spans, the second of
 * which opens a help page in the browser when tapped.
 */
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Shared.Controls.BottomSheet;
using EveryDollar.Shared.Navigation;
using Lorrivik.DesignSystem.Mobile.Extensions;
using Lorrivik.DesignSystem.Mobile.Symbols;

namespace EveryDollar.DebugMenu;

public partial class BottomSheetDebugPage : ContentPage
{
    /// <summary>
    /// These properties have no default value, so each is null until a binding or caller sets it.
    /// </summary>
    public static readonly BindableProperty FirstIconProperty =
        BindableProperty.Create(nameof(FirstIcon), typeof(string), typeof(BottomSheetDebugPage));

    public static readonly BindableProperty SecondIconProperty =
        BindableProperty.Create(nameof(SecondIcon), typeof(string), typeof(BottomSheetDebugPage));

    public static readonly BindableProperty HeaderTextProperty =
        BindableProperty.Create(nameof(HeaderText), typeof(string), typeof(BottomSheetDebugPage));

    public static readonly BindableProperty BodyTextProperty =
        BindableProperty.Create(nameof(BodyText), typeof(string), typeof(BottomSheetDebugPage));

    /// <summary>
    /// Resolved once per page when the field is initialized, before the constructor body runs;
    /// GetRequiredService throws if no INavigationService is registered.
    /// </summary>
    private readonly INavigationService navigationService = Startup.ServiceProvider.GetRequiredService<INavigationService>();

    public BottomSheetDebugPage()
    {
        InitializeComponent();
    }

    public string SecondIcon
    {
        get => (string)GetValue(SecondIconProperty);
        set => SetValue(SecondIconProperty, value);
    }

    public string FirstIcon
    {
        get => (string)GetValue(FirstIconProperty);
        set => SetValue(FirstIconProperty, value);
    }

    public string HeaderText
    {
        get => (string)GetValue(HeaderTextProperty);
        set => SetValue(HeaderTextProperty, value);
    }

    public string BodyText
    {
        get => (string)GetValue(BodyTextProperty);
        set => SetValue(BodyTextProperty, value);
    }

    /// <summary>
    /// The RelayCommand attribute generates a ShowBottomSheetCommand property from this method,
    /// dropping the Async suffix, for the page's bindings to invoke.
    /// </summary>
    [RelayCommand]
    private async Task ShowBottomSheetAsync()
    {
        // The current property values are copied into the options each time the command runs, so
        // later edits only affect the next sheet shown.
        await navigationService.ShowBottomSheetModalAsync(options =>
        {
            options.WithFirstIcon(FirstIcon)
                .WithSecondIcon(SecondIcon)
                .WithHeader(HeaderText)
                .WithSubHeader(BodyText);
        });
    }

    /// <summary>
    /// Generates ShowCustomizedBottomSheetCommand; this sheet ignores the page's bindable
    /// properties.
    /// </summary>
    [RelayCommand]
    private async Task ShowCustomizedBottomSheetAsync()
    {
        await navigationService.ShowBottomSheetModalAsync(options =>
        {
            // A formatted subheader is used here instead of WithSubHeader so each span can have
            // its own color and only the last span reacts to taps.
            options.WithHeader("Upgrade Unsuccessful")
                .WithSecondIcon("warning")
                .WithFormattedSubHeader(new FormattedString
                {
                    Spans =
                    {
                        new Span
                        {
                            Text = "There was an error trying to upgrade to EveryDollar premium. Please try again later, or reach out to our " +
                                   "",
                            FontFamily = RdsFontFamily.Inter.ToFontFamily(),
                            FontSize = RdsFontSize.Small.ToFontSize(),
                            LineHeight = RdsLineHeight.Lg.ToLineHeight(),
                            TextColor = RdsColors.Ds20ColorNeutral700.ToColor(),
                        },

                        new Span
                        {
                            Text = "Help Center.",
                            FontFamily = RdsFontFamily.Inter.ToFontFamily(),
                            FontSize = RdsFontSize.Small.ToFontSize(),
                            LineHeight = RdsLineHeight.Lg.ToLineHeight(),
                            TextColor = RdsColors.Ds20ColorBase800.ToColor(),
                            GestureRecognizers =
                            {
                                new TapGestureRecognizer
                                {
                                    // AsyncRelayCommand wraps Browser.OpenAsync so the tap
                                    // gesture's command runs the asynchronous browser launch.
                                    Command = new AsyncRelayCommand(() => Browser.OpenAsync("https://help.example/hc/en-us")),
                                },
                            },
                        },
                    },
                });

        });
    }
}
