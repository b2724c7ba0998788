/*
 * Handler that forwards auto-scroll queries and commands to an optional BudgetScrollViewOld. While
 * that field is null, IsAutoScrolling reports false and both scroll calls do nothing.
 */
using EveryDollar.Domains.Budget.Controls.BudgetScrollView;
using ListViewHandler = Syncfusion.Maui.Core.SfViewHandler;

namespace EveryDollar.Domains.Budget.Controls.BudgetListView;

public class BudgetListViewOldHandler : ListViewHandler
{
    protected BudgetScrollViewOld? BudgetScrollView;

    public bool IsAutoScrolling => BudgetScrollView?.IsAutoScrolling ?? false;

    public void StartScrolling(double scrollVelocity) => BudgetScrollView?.StartScrolling(scrollVelocity);

    public void StopScrolling() => BudgetScrollView?.StopScrolling();
}
