// Stand-in for Maui.ContentButton's TouchEffect (not served): on a device it feeds touches into
// the view's Pressed/Unpressed visual states; with no platform touch here it only marks the view.
namespace Maui.TouchEffect;

public class TouchEffect : RoutingEffect
{
}
