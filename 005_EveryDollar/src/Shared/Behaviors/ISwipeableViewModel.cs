/*
 * Lets a view model hold whether its swipe is open, which a view can both read and set.
 */
namespace EveryDollar.Shared.Behaviors;
public interface ISwipeableViewModel
{
    bool IsSwipeOpen { get; set; }
}
