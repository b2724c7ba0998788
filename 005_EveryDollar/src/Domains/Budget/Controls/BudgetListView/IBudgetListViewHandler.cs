/*
 * Starts and stops list auto-scrolling at a velocity and reports whether it is active.
 */
namespace EveryDollar.Domains.Budget.Controls.BudgetListView;

public interface IBudgetListViewHandler
{
    bool IsAutoScrolling { get; }

    void StartScrolling(double scrollVelocity);
    void StopScrolling();
}
