/*
 * List view with its own scrolling switched off and no scroll bar ever shown.
 */
using EveryDollar.Shared.Controls;

namespace EveryDollar.Domains.Budget.Controls.BudgetListView;

public class BudgetListViewOld : SyncfusionPatchedListView
{
    public BudgetListViewOld()
    {
        IsScrollingEnabled = false;
        ScrollBarVisibility = ScrollBarVisibility.Never;
    }
}
