/*
 * ScrollView version of the auto-scroll loop. Every 25 ms it moves ScrollY by ScrollVelocity until
 * the velocity is near zero or the view reaches the edge it is moving toward. It then clears the
 * IsAutoScrolling flag, which is held on the coin drawer view model. The task from the first
 * StartScrolling call completes only when the loop ends.
 */
using EveryDollar.Domains.Transactions.ViewModels;

namespace EveryDollar.Domains.Budget.Controls.BudgetScrollView;

public class BudgetScrollViewOld : ScrollView
{
    private const int ScrollDelay = 25;

    private readonly ICoinDrawerViewModel coinDrawerViewModel = Startup.ServiceProvider.GetRequiredService<ICoinDrawerViewModel>();

    public bool IsAutoScrolling
    {
        get => coinDrawerViewModel.IsAutoScrolling;
        private set => coinDrawerViewModel.IsAutoScrolling = value;
    }

    private double ScrollVelocity { get; set; }
    private bool isLoopRunning;

    public BudgetScrollViewOld()
    {
        HorizontalScrollBarVisibility = ScrollBarVisibility.Never;
        VerticalScrollBarVisibility = ScrollBarVisibility.Never;
    }

    /// <summary>
    /// A call made while the flag is already set only updates the velocity, and the running loop
    /// reads the new value on its next pass.
    /// </summary>
    public async Task StartScrolling(double scrollVelocity)
    {
        ScrollVelocity = scrollVelocity;
        if (!IsAutoScrolling)
        {
            IsAutoScrolling = true;
            if (isLoopRunning)
            {
                return;
            }

            isLoopRunning = true;
            await AutoScrollAsync();
            isLoopRunning = false;
        }
    }

    public void StopScrolling()
    {
        ScrollVelocity = 0;
        IsAutoScrolling = false;
    }

    private async Task AutoScrollAsync()
    {
        while (!(Math.Abs(ScrollVelocity - 0) < 0.0001) &&
               !(ScrollVelocity > 0 && IsScrolledToBottom()) &&
               !(ScrollVelocity < 0 && IsScrolledToTop()))
        {
            await ScrollToAsync(0, CalculateNextScrollY(), false);
            await Task.Delay(ScrollDelay);
        }

        StopScrolling();
    }

    /// <summary>
    /// At ScrollY 300 with a velocity of -12, the next target is 288.
    /// </summary>
    private double CalculateNextScrollY() => ScrollY + ScrollVelocity;

    private bool IsScrolledToBottom() => ScrollY >= ContentSize.Height - Bounds.Height;

    private bool IsScrolledToTop() => ScrollY <= 0;
}
