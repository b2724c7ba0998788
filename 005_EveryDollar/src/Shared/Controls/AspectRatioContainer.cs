/*
 * Sizes its content so that height always equals width divided by AspectRatio, which defaults to
 * 1.0 for a square. The height constraint is ignored.
 */
namespace EveryDollar.Shared.Controls;

public class AspectRatioContainer : ContentView
{
    public static readonly BindableProperty AspectRatioProperty = BindableProperty.Create(
        nameof(AspectRatio),
        typeof(double),
        typeof(AspectRatioContainer),
        1.0,
        BindingMode.OneWay);

    public double AspectRatio
    {
        get => (double)GetValue(AspectRatioProperty);
        set => SetValue(AspectRatioProperty, value);
    }

    protected override SizeRequest OnMeasure(double widthConstraint, double heightConstraint)
    {
        // With unbounded width, the width falls back to 1, giving a request of 1 by 1/AspectRatio.
        if (double.IsInfinity(widthConstraint))
        {
            widthConstraint = 1d;
        }
        // Example: width 300 and ratio 1.5 give height 200. A ratio of 0 gives an infinite height.
        return new SizeRequest(new Size(widthConstraint, widthConstraint / AspectRatio));
    }
}
