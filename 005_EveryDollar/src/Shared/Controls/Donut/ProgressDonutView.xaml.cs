/*
 * Draws a circular progress ring on a Skia canvas: a full background ring with a foreground arc
 * over it that covers the Progress fraction. Every bindable property sends its changes to one
 * static handler, which may start an animation and then asks the canvas to repaint. The paint
 * handler reads either the animated value kept in a field or Progress itself, depending on
 * IsAnimated, and passes each ring to SegmentedArc as a one-segment list. While animating, each
 * tick updates that field and invalidates the surface, so painting follows the moving value rather
 * than the target.
 */
using EveryDollar.Shared.Controls.SkiaControls;
using EveryDollar.Shared.Controls.Enums;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Graphics;
using SkiaSharp;
using SkiaSharp.Views.Maui;
using SkiaSharp.Views.Maui.Controls;
using Color = Microsoft.Maui.Graphics.Color;

namespace EveryDollar.Shared.Controls.Donut;

public partial class ProgressDonutView : ContentView
{
    private const SKStrokeCap StrokeCap = SKStrokeCap.Round;
    private const DonutChartDirection ChartDirection = DonutChartDirection.Clockwise;
    /// <summary>
    /// Milliseconds, used as the animation length passed to Commit.
    /// </summary>
    private const int AnimationLength = 1000;

    public static readonly BindableProperty ProgressProperty = BindableProperty.Create(
        "Progress",
        typeof(double),
        typeof(ProgressDonutView),
        propertyChanged: OnPropertyChanged);

    public static readonly BindableProperty LineWidthProperty = BindableProperty.Create(
        "LineWidth",
        typeof(int),
        typeof(ProgressDonutView),
        24,
        propertyChanged: OnPropertyChanged);

    public static readonly BindableProperty DonutBackgroundColorProperty = BindableProperty.Create(
        "DonutBackgroundColor",
        typeof(Color),
        typeof(ProgressDonutView),
        Colors.Gray,
        propertyChanged: OnPropertyChanged);

    public static readonly BindableProperty DonutForegroundColorProperty = BindableProperty.Create(
        "DonutForegroundColor",
        typeof(Color),
        typeof(ProgressDonutView),
        Colors.Black,
        propertyChanged: OnPropertyChanged);

    public static readonly BindableProperty IconSourceProperty = BindableProperty.Create(
        "IconSource",
        typeof(string),
        typeof(ProgressDonutView),
        propertyChanged: OnPropertyChanged);

    public static readonly BindableProperty IconColorProperty = BindableProperty.Create(
        "IconColor",
        typeof(Color),
        typeof(ProgressDonutView),
        propertyChanged:  OnPropertyChanged);

    public static readonly BindableProperty IconSizeProperty = BindableProperty.Create(
        "IconSize",
        typeof(int),
        typeof(ProgressDonutView),
        20,
        propertyChanged: OnPropertyChanged);
    
    public static readonly BindableProperty IsAnimatedProperty = BindableProperty.Create(
        "IsAnimated",
        typeof(bool),
        typeof(ProgressDonutView),
        propertyChanged: OnPropertyChanged);

    /// <summary>
    /// Fraction currently shown while IsAnimated is true. It starts at 0, so the first animation
    /// sweeps up from an empty ring.
    /// </summary>
    private double currentDisplayedProgress;

    public ProgressDonutView()
    {
        InitializeComponent();
    }

    public double Progress
    {
        get => (double)GetValue(ProgressProperty);
        set
        {
            // Values outside 0 to 1 are dropped without error, and the previous Progress stays in
            // place.
            if (value > 1.0) return; // so that we do not end up displaying donut over each other
            if (value < 0.0d) return;
            SetValue(ProgressProperty, value);
        }
    }

    public int LineWidth
    {
        get => (int)GetValue(LineWidthProperty);
        set => SetValue(LineWidthProperty, value);
    }

    public Color DonutBackgroundColor
    {
        get => (Color)GetValue(DonutBackgroundColorProperty);
        set => SetValue(DonutBackgroundColorProperty, value);
    }

    public Color DonutForegroundColor
    {
        get => (Color)GetValue(DonutForegroundColorProperty);
        set => SetValue(DonutForegroundColorProperty, value);
    }

    public string IconSource
    {
        get => (string)GetValue(IconSourceProperty);
        set => SetValue(IconSourceProperty, value);
    }
    
    public Color IconColor
    {
        get => (Color)GetValue(IconColorProperty);
        set => SetValue(IconColorProperty, value);
    }

    public int IconSize
    {
        get => (int)GetValue(IconSizeProperty);
        set => SetValue(IconSizeProperty, value);
    }
    
    public bool IsAnimated
    {
        get => (bool)GetValue(IsAnimatedProperty);
        set => SetValue(IsAnimatedProperty, value);
    }
    
    private static void OnPropertyChanged(BindableObject bindable, object oldValue, object newValue)
    {
        if (bindable is not ProgressDonutView progressDonutView) return;
        // Skips work only when the handler receives the very same object for the old and new
        // value.
        if (oldValue == newValue) return;

        // Any property change starts an animation, not only a change to Progress, but each one
        // runs from the shown value to Progress.
        if (progressDonutView.IsAnimated)
            progressDonutView.AnimateProgressChange();

        progressDonutView.CanvasView.InvalidateSurface();
    }
    
    /// <summary>
    /// Density cancels out, so the result is floor(min(width, height) − lineWidth). For a 300×280
    /// clip and a width of 24 this gives 256, which leaves room for half the stroke on each side of
    /// the path.
    /// </summary>
    private static int GetDonutDiameter(SKCanvas canvas, int lineWidth)
    {
        var density = DeviceDisplay.MainDisplayInfo.Density;
        return (int)Math.Floor(
                        ((Math.Min(canvas.DeviceClipBounds.Width, canvas.DeviceClipBounds.Height) / density) -
                        (lineWidth / density)) 
                    * density);
    }
    
    private void OnCanvasViewPaintSurface(object? sender, SKPaintSurfaceEventArgs e)
    {
        var info = e.Info;
        var canvas = e.Surface.Canvas;

        int diameter = GetDonutDiameter(canvas, this.LineWidth);
        // This local hides the field, so the rest of this method draws either the animated value
        // or the target.
        var currentDisplayedProgress = this.IsAnimated ? this.currentDisplayedProgress : this.Progress;

        var backgroundSegments = new List<ChartSegment>
        {
            new()
            {
                // The background is always a complete ring, and the foreground is laid over it.
                Percentage = 1,
                Color = DonutBackgroundColor.ToSKColor().ToString()
            }
        };

        var foregroundSegments = new List<ChartSegment>
        {
            new()
            {
                Percentage = currentDisplayedProgress,
                Color = DonutForegroundColor.ToSKColor().ToString()
            }
        };

        try
        {
            // Clearing before drawing keeps earlier frames from showing through, and drawing the
            // background first keeps the foreground on top.
            canvas.Clear();
            new SegmentedArc(info, canvas, diameter, this.LineWidth, backgroundSegments, ChartDirection, StrokeCap);
            new SegmentedArc(info, canvas, diameter, this.LineWidth, foregroundSegments, ChartDirection, StrokeCap);
        }
        catch (Exception)
        {
        }
    }

    private void AnimateProgressChange()
    {
        // Tweens from the shown fraction to the target, capped at 1, and repaints on every step.
        var animation = new Animation(value =>
        {
            currentDisplayedProgress = value;
            CanvasView.InvalidateSurface();
        }, currentDisplayedProgress, Math.Min(Progress, 1.0));

        // Uses a 16 ms step, which is about 60 frames per second, over AnimationLength with cubic
        // easing at both ends.
        animation.Commit(this, "AnimateProgressChange", 16, AnimationLength, Easing.CubicInOut);
    }
}
