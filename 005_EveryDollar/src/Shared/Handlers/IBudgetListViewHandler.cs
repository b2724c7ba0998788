/*
 * Controls automatic scrolling of a budget list at a given velocity.
 */
namespace EveryDollar.Shared.Handlers;

public interface IBudgetListViewHandler
{
    bool IsAutoScrolling { get; }
    void StartScrolling(double scrollVelocity);
    void StopScrolling();
}
