/*
 * Forwards auto-scroll start, stop and state queries to the BudgetListView field; while that field
 * is null, the calls do nothing and IsAutoScrolling reads false.
 */
using EveryDollar.Budget;
using Syncfusion.Maui.Core;

namespace EveryDollar.Shared.Handlers;

public class BudgetListViewHandler : SfViewHandler
{
    protected BudgetListView BudgetListView;
    public bool IsAutoScrolling => BudgetListView?.IsAutoScrolling ?? false;

    public void StartScrolling(double scrollVelocity)
    {
        BudgetListView?.StartScrolling(scrollVelocity);
    }

    public void StopScrolling()
    {
        BudgetListView?.StopScrolling();
    }
}
