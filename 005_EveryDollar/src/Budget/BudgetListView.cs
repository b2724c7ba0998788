/*
 * Moves a Syncfusion list by itself at a set speed. StartScrolling stores a velocity and runs one
 * loop that adds it to the scroll offset every 25 ms, until StopScrolling zeroes it or the list
 * reaches the edge it is heading toward. The auto-scrolling flag is kept in the shared coin drawer
 * view model, and a separate private flag stops a second loop from starting.
 */
using EveryDollar.Domains.Transactions.ViewModels;
using EveryDollar.Shared.Controls;
using Syncfusion.Maui.ListView;
using Syncfusion.Maui.ListView.Helpers;

namespace EveryDollar.Budget;

public class BudgetListView : SyncfusionPatchedListView
{
    private const int ScrollDelay = 25;

    private readonly ICoinDrawerViewModel coinDrawerViewModel = Startup.ServiceProvider.GetRequiredService<ICoinDrawerViewModel>();
    private readonly ListViewScrollView scrollView;
    private double ScrollVelocity { get; set; }
    private bool isLoopRunning;
    public bool IsAutoScrolling
    {
        get => coinDrawerViewModel.IsAutoScrolling;

        private set => coinDrawerViewModel.IsAutoScrolling = value;
    }

    public BudgetListView()
    {
        scrollView = SfListViewHelper.GetScrollView(this);
    }

    public async void StartScrolling(double scrollVelocity)
    {
        ScrollVelocity = scrollVelocity;
        // A call while already scrolling only changes the speed, and the running loop picks it up
        // on its next step.
        if (IsAutoScrolling)
        {
            return;
        }

        IsAutoScrolling = true;
        // This applies when StopScrolling cleared the flag but the old loop has not ended yet;
        // that loop carries on with the new velocity instead of a second loop starting.
        if (isLoopRunning)
        {
            return;
        }

        isLoopRunning = true;
        await AutoScrollAsync();
        isLoopRunning = false;
    }

    public void StopScrolling()
    {
        ScrollVelocity = 0;
        IsAutoScrolling = false;
    }

    public void InvalidateListLayout()
    {
        DataSource.Refresh();
    }

    private async Task AutoScrollAsync()
    {
        // A positive velocity ends at the bottom and a negative one at the top.
        while (ScrollVelocity != 0 &&
               (ScrollVelocity <= 0 ||
				!IsScrolledToBottom()) &&
               (ScrollVelocity >= 0 ||
				!IsScrolledToTop()))
        {
            await scrollView.ScrollToAsync(0, CalculateNextScrollY(), false);
            await Task.Delay(ScrollDelay);
        }

        StopScrolling();
    }

    private double CalculateNextScrollY()
    {
        return scrollView.ScrollY + ScrollVelocity;
    }

    private bool IsScrolledToBottom()
    {
        return scrollView.ScrollY >= scrollView.ContentSize.Height - scrollView.Bounds.Height;
    }

    private bool IsScrolledToTop()
    {
        return scrollView.ScrollY <= 0;
    }
}
