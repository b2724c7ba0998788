// Stand-in for Syncfusion.Maui.ProgressBar (not served): Progress runs from 0 to 100 and is shown
// by a MAUI ProgressBar in the progress fill's colour over the track fill.
namespace Syncfusion.Maui.ProgressBar;

public abstract class ProgressBarBase : ContentView
{
    public static readonly BindableProperty ProgressProperty =
        BindableProperty.Create(nameof(Progress), typeof(double), typeof(ProgressBarBase), 0d, propertyChanged: OnAppearanceChanged);

    public static readonly BindableProperty ProgressFillProperty =
        BindableProperty.Create(nameof(ProgressFill), typeof(Brush), typeof(ProgressBarBase), propertyChanged: OnAppearanceChanged);

    public static readonly BindableProperty TrackFillProperty =
        BindableProperty.Create(nameof(TrackFill), typeof(Brush), typeof(ProgressBarBase), propertyChanged: OnAppearanceChanged);

    /// <summary>
    /// AnimationDuration is stored but nothing here reads it, so a new Progress shows at once,
    /// unlike Syncfusion's bar, which animates to it over this many milliseconds.
    /// </summary>
    public static readonly BindableProperty AnimationDurationProperty =
        BindableProperty.Create(nameof(AnimationDuration), typeof(double), typeof(ProgressBarBase), 1500d);

    protected ProgressBarBase() => Content = Bar;

    protected Microsoft.Maui.Controls.ProgressBar Bar { get; } = new();

    public double Progress
    {
        get => (double)GetValue(ProgressProperty);
        set => SetValue(ProgressProperty, value);
    }

    public Brush? ProgressFill
    {
        get => (Brush?)GetValue(ProgressFillProperty);
        set => SetValue(ProgressFillProperty, value);
    }

    public Brush? TrackFill
    {
        get => (Brush?)GetValue(TrackFillProperty);
        set => SetValue(TrackFillProperty, value);
    }

    /// <summary>Milliseconds the bar takes to move to a new Progress.</summary>
    public double AnimationDuration
    {
        get => (double)GetValue(AnimationDurationProperty);
        set => SetValue(AnimationDurationProperty, value);
    }

    private static void OnAppearanceChanged(BindableObject bindable, object oldValue, object newValue)
    {
        var bar = ((ProgressBarBase)bindable).Bar;
        var owner = (ProgressBarBase)bindable;
        bar.Progress = Math.Clamp(owner.Progress / 100, 0, 1);
        bar.ProgressColor = (owner.ProgressFill as SolidColorBrush)?.Color;
        bar.Background = owner.TrackFill;
    }
}

public class SfLinearProgressBar : ProgressBarBase
{
    public static readonly BindableProperty ProgressHeightProperty =
        BindableProperty.Create(nameof(ProgressHeight), typeof(double), typeof(SfLinearProgressBar), 5d,
            propertyChanged: (b, _, n) => ((SfLinearProgressBar)b).Bar.HeightRequest = (double)n);

    /// <summary>
    /// TrackHeight and both corner radii are stored but not drawn in this stub, unlike Syncfusion's
    /// bar, which uses them to size and round the track and the progress.
    /// </summary>
    public static readonly BindableProperty TrackHeightProperty =
        BindableProperty.Create(nameof(TrackHeight), typeof(double), typeof(SfLinearProgressBar), 5d);

    public static readonly BindableProperty ProgressCornerRadiusProperty =
        BindableProperty.Create(nameof(ProgressCornerRadius), typeof(CornerRadius), typeof(SfLinearProgressBar), default(CornerRadius));

    public static readonly BindableProperty TrackCornerRadiusProperty =
        BindableProperty.Create(nameof(TrackCornerRadius), typeof(CornerRadius), typeof(SfLinearProgressBar), default(CornerRadius));

    public double ProgressHeight
    {
        get => (double)GetValue(ProgressHeightProperty);
        set => SetValue(ProgressHeightProperty, value);
    }

    public double TrackHeight
    {
        get => (double)GetValue(TrackHeightProperty);
        set => SetValue(TrackHeightProperty, value);
    }

    public CornerRadius ProgressCornerRadius
    {
        get => (CornerRadius)GetValue(ProgressCornerRadiusProperty);
        set => SetValue(ProgressCornerRadiusProperty, value);
    }

    public CornerRadius TrackCornerRadius
    {
        get => (CornerRadius)GetValue(TrackCornerRadiusProperty);
        set => SetValue(TrackCornerRadiusProperty, value);
    }
}
