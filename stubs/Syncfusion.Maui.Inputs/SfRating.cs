// Stand-in for Syncfusion.Maui.Inputs' SfRating (not served): ItemCount shapes in a row; a tap
// on the n-th sets Value to n, fills the first n with RatedFill and raises ValueChanged.
using Microsoft.Maui.Controls.Shapes;
using Path = Microsoft.Maui.Controls.Shapes.Path;

namespace Syncfusion.Maui.Inputs;

public enum RatingShape
{
    Star,
    Custom,
}

public class RatingSettings
{
    public Brush? RatedFill { get; set; }

    public Brush? RatedStroke { get; set; }

    public double RatedStrokeThickness { get; set; } = 1;

    public Brush? UnratedFill { get; set; }

    public Brush? UnratedStroke { get; set; }
}

public class ValueChangedEventArgs : EventArgs
{
    public ValueChangedEventArgs(double value) => Value = value;

    public double Value { get; }
}

public class SfRating : ContentView
{
    private const string StarPath = "M12 0L15 8.5L24 9L17 14.5L19.5 23.5L12 18.5L4.5 23.5L7 14.5L0 9L9 8.5Z";
    private readonly HorizontalStackLayout row = new();
    private double value;

    public SfRating() => Content = row;

    public event EventHandler<ValueChangedEventArgs>? ValueChanged;

    /// <summary>
    /// This value is read only when the row is drawn, which happens when the control is parented or
    /// Value changes. A later change to it shows nothing until then, whereas a change to
    /// Syncfusion's property redraws at once.
    /// </summary>
    public int ItemCount { get; set; } = 5;

    public double ItemSpacing { get => row.Spacing; set => row.Spacing = value; }

    public string? Path { get; set; }

    public RatingShape RatingShape { get; set; }

    public RatingSettings RatingSettings { get; set; } = new();

    public double Value
    {
        get => value;
        set
        {
            if (this.value == value) return;
            this.value = value;
            Show();
            ValueChanged?.Invoke(this, new ValueChangedEventArgs(value));
        }
    }

    protected override void OnParentSet()
    {
        base.OnParentSet();
        Show();
    }

    private void Show()
    {
        row.Children.Clear();
        for (var item = 1; item <= ItemCount; item++)
        {
            var rated = item <= Value;
            // Path is drawn whenever it is set, whatever RatingShape says. Syncfusion's rating
            // uses Path only for the Custom shape.
            var shape = new Path
            {
                Data = (Geometry)new PathGeometryConverter().ConvertFromInvariantString(Path ?? StarPath)!,
                Fill = rated ? RatingSettings.RatedFill : RatingSettings.UnratedFill,
                Stroke = rated ? RatingSettings.RatedStroke : RatingSettings.UnratedStroke,
                StrokeThickness = rated ? RatingSettings.RatedStrokeThickness : 1,
            };
            var itemValue = item;
            var tap = new TapGestureRecognizer();
            tap.Tapped += (_, _) => Value = itemValue;
            shape.GestureRecognizers.Add(tap);
            row.Children.Add(shape);
        }
    }
}
