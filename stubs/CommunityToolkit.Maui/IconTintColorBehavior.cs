// Stand-in for CommunityToolkit.Maui's IconTintColorBehavior (not served): holds the tint colour
// that the image or button it is attached to is drawn with on a device.
namespace CommunityToolkit.Maui.Behaviors;

public class IconTintColorBehavior : Behavior<View>
{
    public static readonly BindableProperty TintColorProperty =
        BindableProperty.Create(nameof(TintColor), typeof(Color), typeof(IconTintColorBehavior));

    public Color TintColor
    {
        get => (Color)GetValue(TintColorProperty);
        set => SetValue(TintColorProperty, value);
    }
}
