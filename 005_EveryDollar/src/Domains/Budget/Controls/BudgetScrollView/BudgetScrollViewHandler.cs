/*
 * Drives Android auto-scrolling for BudgetScrollView by moving the RecyclerView in steps on a
 * timed loop. StartScrolling records a velocity; if auto-scrolling is off and the velocity is
 * nonzero, it sets the shared flag and starts AutoScrollAsync without awaiting it. The loop posts
 * a smooth scroll every 25 ms until the velocity is near zero or the list reaches the edge it is
 * heading toward, then calls StopScrolling. CreateRecyclerView must run first, because it sets the
 * field that the scroll members read.
 */
using Lorrivik.Logging.Loggers.Mobile;

namespace EveryDollar.Domains.Budget.Controls.BudgetScrollView;

public class BudgetScrollViewHandler : VirtualListViewHandler
{
    private RecyclerView recyclerView;

    private const int ScrollDelay = 25;

    protected override int ItemMaxRecyclerViews => 45;

    protected override RecyclerView CreateRecyclerView()
    {
        recyclerView = base.CreateRecyclerView();
        recyclerView.SetItemViewCacheSize(50);

        return recyclerView;
    }

    public double ScrollY => recyclerView.ComputeVerticalScrollOffset();

    public double ContentHeight
    {
        get
        {
            // When the scroll range is zero or negative, the view's height is used instead, so
            // IsScrolledToBottom compares against zero and reports true.
            var height = recyclerView.ComputeVerticalScrollRange();
            if (height <= 0)
            {
                height = recyclerView.Height;
            }

            return height;
        }
    }

    public void ScrollBy(int velocity, bool animated)
    {
        if (Android.OS.Looper.MainLooper is null)
        {
            return;
        }

        var mainHandler = new Android.OS.Handler(Android.OS.Looper.MainLooper);
        // Converts to pixels and then multiplies by four: a velocity of 10 at density 2.5 gives
        // 25, which is posted to the main thread as a 100 pixel smooth scroll.
        var webVelocity = (int)(velocity * DeviceDisplay.MainDisplayInfo.Density);
        mainHandler.Post(() => recyclerView.SmoothScrollBy(0, webVelocity * 4));
    }

    public bool IsScrolledToBottom() => ScrollY >= ContentHeight - recyclerView.Height;

    public bool IsScrolledToTop() => ScrollY <= 0;

    private BudgetScrollView CrossPlatformView => (BudgetScrollView)VirtualView;

    private double ScrollVelocity { get; set; }
    private bool isLoopRunning;

    public void StartScrolling(double scrollVelocity)
    {
        ScrollVelocity = scrollVelocity;
        if (!CrossPlatformView.IsAutoScrolling && Math.Abs(scrollVelocity) > 0)
        {
            CrossPlatformView.IsAutoScrolling = true;
            // Stops a second loop from starting when the flag was cleared but the earlier loop is
            // still waiting out its delay.
            if (!isLoopRunning)
            {
                AutoScrollAsync();
            }
        }
    }

    public void StopScrolling()
    {
        ScrollVelocity = 0;
        CrossPlatformView.IsAutoScrolling = false;
    }

    private bool ShouldScroll(double epsilon)
    {
        var isNotScrolling = Math.Abs(ScrollVelocity) < epsilon;
        var scrollingDown = ScrollVelocity > .0 && IsScrolledToBottom();
        var scrollingUp = ScrollVelocity < .0 && IsScrolledToTop();

        return !(isNotScrolling || scrollingDown || scrollingUp);
    }

    private async Task AutoScrollAsync()
    {
        isLoopRunning = true;
        try
        {
            while (ShouldScroll(0.0001))
            {
                ScrollBy((int)ScrollVelocity, false);
                await Task.Delay(ScrollDelay);
            }

            StopScrolling();
        }
        catch (Exception e)
        {
            e.LogException();
        }
        isLoopRunning = false;
    }
}
