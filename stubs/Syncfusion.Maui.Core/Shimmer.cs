// Stand-in for Syncfusion.Maui.Core's shimmer (not served): shows its CustomView, the skeleton of
// the content that is loading, over its Fill.
namespace Syncfusion.Maui.Shimmer;

public enum ShimmerShapeType
{
    Rectangle,
    RoundedRectangle,
    Circle,
}

public class SfShimmer : ContentView
{
    public static readonly BindableProperty CustomViewProperty =
        BindableProperty.Create(nameof(CustomView), typeof(View), typeof(SfShimmer),
            propertyChanged: (b, _, n) => ((SfShimmer)b).Content = (View?)n);

    public static readonly BindableProperty FillProperty =
        BindableProperty.Create(nameof(Fill), typeof(Brush), typeof(SfShimmer),
            propertyChanged: (b, _, n) => ((SfShimmer)b).Background = (Brush?)n);

    /// <summary>
    /// This value is stored but not used. No wave is drawn, unlike Syncfusion's shimmer, which
    /// animates one.
    /// </summary>
    public static readonly BindableProperty WaveColorProperty =
        BindableProperty.Create(nameof(WaveColor), typeof(Color), typeof(SfShimmer));

    public View? CustomView
    {
        get => (View?)GetValue(CustomViewProperty);
        set => SetValue(CustomViewProperty, value);
    }

    public Brush? Fill
    {
        get => (Brush?)GetValue(FillProperty);
        set => SetValue(FillProperty, value);
    }

    public Color? WaveColor
    {
        get => (Color?)GetValue(WaveColorProperty);
        set => SetValue(WaveColorProperty, value);
    }
}

/// <summary>A placeholder shape inside a shimmer's CustomView.</summary>
public class ShimmerView : BoxView
{
    /// <summary>
    /// Circle gets the same corner radius of 8 as RoundedRectangle here, so it draws no true
    /// circle.
    /// </summary>
    public static readonly BindableProperty ShapeTypeProperty =
        BindableProperty.Create(nameof(ShapeType), typeof(ShimmerShapeType), typeof(ShimmerView), ShimmerShapeType.Rectangle,
            propertyChanged: (b, _, n) => ((ShimmerView)b).CornerRadius = (ShimmerShapeType)n == ShimmerShapeType.Rectangle ? 0 : 8);

    public ShimmerShapeType ShapeType
    {
        get => (ShimmerShapeType)GetValue(ShapeTypeProperty);
        set => SetValue(ShapeTypeProperty, value);
    }
}
