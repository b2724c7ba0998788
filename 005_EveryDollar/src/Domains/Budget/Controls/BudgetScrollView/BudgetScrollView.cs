/*
 * Virtual list with both scroll bars hidden. Its IsAutoScrolling flag is stored on the
 * ICoinDrawerViewModel resolved from the service provider, so every user of that service sees the
 * same value.
 */
using EveryDollar.Domains.Transactions.ViewModels;

namespace EveryDollar.Domains.Budget.Controls.BudgetScrollView;

public class BudgetScrollView : VirtualListView
{
    private readonly ICoinDrawerViewModel coinDrawerViewModel = Startup.ServiceProvider.GetRequiredService<ICoinDrawerViewModel>();

    public bool IsAutoScrolling
    {
        get => coinDrawerViewModel.IsAutoScrolling;
        set => coinDrawerViewModel.IsAutoScrolling = value;
    }

    public BudgetScrollView()
    {
        HorizontalScrollbarVisibility = ScrollBarVisibility.Never;
        VerticalScrollbarVisibility = ScrollBarVisibility.Never;
    }
}
