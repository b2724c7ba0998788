namespace EveryDollar.Shared.Controls.Progress;

/// <summary>
/// A ring that fills clockwise from the top by <see cref="Progress"/> (0 to 1) over a faded track,
/// with an optional icon in its centre.
/// </summary>
public class CircularProgressBar : Grid, IDrawable
{
    public static readonly BindableProperty ProgressProperty =
        BindableProperty.Create(nameof(Progress), typeof(double), typeof(CircularProgressBar), 0d, propertyChanged: Redraw);

    public static readonly BindableProperty ProgressColorProperty =
        BindableProperty.Create(nameof(ProgressColor), typeof(Color), typeof(CircularProgressBar), Colors.Black, propertyChanged: Redraw);

    public static readonly BindableProperty TrackColorProperty =
        BindableProperty.Create(nameof(TrackColor), typeof(Color), typeof(CircularProgressBar), Colors.LightGray, propertyChanged: Redraw);

    public static readonly BindableProperty TrackThicknessProperty =
        BindableProperty.Create(nameof(TrackThickness), typeof(double), typeof(CircularProgressBar), 4d, propertyChanged: Redraw);

    public static readonly BindableProperty SizeProperty =
        BindableProperty.Create(nameof(Size), typeof(double), typeof(CircularProgressBar), 40d,
            propertyChanged: (b, _, n) => ((CircularProgressBar)b).WidthRequest = ((CircularProgressBar)b).HeightRequest = (double)n);

    public static readonly BindableProperty IconSizeProperty =
        BindableProperty.Create(nameof(IconSize), typeof(double), typeof(CircularProgressBar), 16d);

    public static readonly BindableProperty IconSourceProperty =
        BindableProperty.Create(nameof(IconSource), typeof(ImageSource), typeof(CircularProgressBar));

    public static readonly BindableProperty FontFamilyProperty =
        BindableProperty.Create(nameof(FontFamily), typeof(string), typeof(CircularProgressBar));

    private readonly GraphicsView ring;

    public CircularProgressBar()
    {
        WidthRequest = HeightRequest = Size;
        ring = new GraphicsView { Drawable = this };
        var icon = new Image { HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.Center };
        icon.SetBinding(Image.SourceProperty, new Binding(nameof(IconSource), source: this));
        icon.SetBinding(WidthRequestProperty, new Binding(nameof(IconSize), source: this));
        icon.SetBinding(HeightRequestProperty, new Binding(nameof(IconSize), source: this));
        Add(ring);
        Add(icon);
        GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => OnCircularProgressBarTapped?.Invoke(this, EventArgs.Empty)) });
    }

    /// <summary>
    /// Raised when the ring is tapped.
    /// </summary>
    public event EventHandler OnCircularProgressBarTapped;

    public double Progress { get => (double)GetValue(ProgressProperty); set => SetValue(ProgressProperty, value); }
    public Color ProgressColor { get => (Color)GetValue(ProgressColorProperty); set => SetValue(ProgressColorProperty, value); }
    public Color TrackColor { get => (Color)GetValue(TrackColorProperty); set => SetValue(TrackColorProperty, value); }
    public double TrackThickness { get => (double)GetValue(TrackThicknessProperty); set => SetValue(TrackThicknessProperty, value); }
    public double Size { get => (double)GetValue(SizeProperty); set => SetValue(SizeProperty, value); }
    public double IconSize { get => (double)GetValue(IconSizeProperty); set => SetValue(IconSizeProperty, value); }
    public ImageSource? IconSource { get => (ImageSource?)GetValue(IconSourceProperty); set => SetValue(IconSourceProperty, value); }
    public string? FontFamily { get => (string?)GetValue(FontFamilyProperty); set => SetValue(FontFamilyProperty, value); }

    public void Draw(ICanvas canvas, RectF dirtyRect)
    {
        var thickness = (float)TrackThickness;
        var bounds = dirtyRect.Inflate(-thickness / 2, -thickness / 2);
        canvas.StrokeSize = thickness;
        canvas.StrokeColor = TrackColor.WithAlpha(0.25f);
        canvas.DrawEllipse(bounds);

        var sweep = (float)(Math.Clamp(Progress, 0, 1) * 360);
        if (sweep <= 0)
        {
            return;
        }

        canvas.StrokeColor = ProgressColor;
        canvas.StrokeLineCap = LineCap.Round;
        canvas.DrawArc(bounds, 90, 90 - sweep, true, false);
    }

    private static void Redraw(BindableObject bindable, object oldValue, object newValue) =>
        ((CircularProgressBar)bindable).ring?.Invalidate();
}
