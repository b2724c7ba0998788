/*
 * Manages keyboard editing inside a budget list cell on Android. When a subclass reports that
 * editing has begun, it suspends the shared unfocus workaround and places a touch-catching overlay
 * view on the window root. It also listens for the Done key on every EditText in the cell. A quick
 * tap outside the subclass's InView area, a slow or moving touch, or Done ends the edit: the
 * overlay and listeners are removed, and a tappable Label under the touch point in the enclosing
 * SfListView is tapped, or else the keyboard is hidden. Finally the workaround is re-enabled and
 * the subclass's EditingCompleteAsync runs.
 */
using Android.Views;
using EveryDollar.Extensions;
using EveryDollar.Shared.ErrorHandling;
using EveryDollar.Shared.Extensions;
using Microsoft.Maui.Platform;
using Syncfusion.Maui.ListView;
using View = Android.Views.View;

namespace EveryDollar.Domains.Budget.Behaviors;

public abstract class BudgetListFocusBehaviorBase<T> : Behavior<T> where T : Layout
{
    /// <summary>
    /// Non-null from the start of editing until the edit ends or the behavior detaches, so its
    /// presence marks an edit in progress.
    /// </summary>
    private View? overlayView;
    /// <summary>
    /// Set on each touch Down and read on the following Up to measure how long the press lasted.
    /// </summary>
    private DateTime startTime;

    /// <summary>
    /// Receives raw screen coordinates of a quick tap; returning true keeps the edit open instead
    /// of ending it.
    /// </summary>
    protected abstract bool InView(int x, int y);

    protected T? View { get; set; }

    protected LayoutViewGroup? PlatformView => (LayoutViewGroup?)View?.Handler?.PlatformView;
    protected Android.Content.Context Context => PlatformView!.Context!;

    protected override void OnAttachedTo(T bindable)
    {
        base.OnAttachedTo(bindable);
        View = bindable;
        AttachEditingBegin();
    }
    protected override void OnDetachingFrom(T bindable)
    {
        base.OnDetachingFrom(bindable);
        DetachEditingBegin();
        // An edit is still open at detach time, so undo what PlatformEditingBegin set up; without
        // this the overlay would stay on the root view.
        if (overlayView is not null)
        {
            overlayView.Touch -= OnOverlayTouch;
            (overlayView.Parent as ViewGroup)?.RemoveView(overlayView);
            overlayView = null;
            if (PlatformView is not null)
            {
                DetachKeyboardDoneListeners();
            }
            EntryUnfocusWorkaroundHelper.EnableUnfocusWorkaround(this);
        }
        View = null;
    }
    protected abstract void AttachEditingBegin();
    protected abstract void DetachEditingBegin();
    protected abstract Task EditingCompleteAsync(CancellationToken cancellationToken);
    protected void OnEditingBegin(object? sender, EventArgs e) => PlatformEditingBegin();

    void PlatformEditingBegin()
    {
        // Marks this behavior as the owner, so only this instance can turn the workaround back on.
        EntryUnfocusWorkaroundHelper.DisableUnfocusWorkaround(this);
        overlayView = CreateOverlayView();
        AttachKeyboardDoneListeners();
    }

    View CreateOverlayView()
    {
        var root = PlatformView!.GetRootView();
        var overlayView = new View(Context);

        overlayView.Touch += OnOverlayTouch;
        // Added as the root's last child so it lies above the rest of the window and gets touches
        // first.
        root!.AddView(overlayView);

        return overlayView;
    }
    void AttachKeyboardDoneListeners()
    {
        foreach (var editor in PlatformView!.GetChildrenOfType<Android.Widget.EditText>())
        {
            editor.EditorAction += OnEditerAction;
        }
    }
    void OnOverlayTouch(object? sender, View.TouchEventArgs e)
    {
        if (ShouldCommitChange(e.Event!))
        {
            EndEditAction((int)e.Event!.RawX, (int)e.Event!.RawY);
        }
        // Every touch is consumed, so views under the overlay never see it while editing.
        e.Handled = true;
    }
    void OnEditerAction(object? sender, Android.Widget.TextView.EditorActionEventArgs e)
    {
        if (e.ActionId == Android.Views.InputMethods.ImeAction.Done)
            EndEditAction(-1, -1);
    }

    bool ShouldCommitChange(MotionEvent e)
    {
        // For example, Down then Up after 200 ms outside InView returns true, and the caller ends
        // the edit at the touch point. An Up after 500 ms ends the edit with no point instead.
        switch (e.Action)
        {
            case MotionEventActions.Down:
                startTime = DateTime.Now;
                return false;

            case MotionEventActions.Up:
                TimeSpan elapsed = DateTime.Now - startTime;

                if (elapsed.TotalMilliseconds < 350)
                {
                    return !InView((int)e.RawX, (int)e.RawY);
                }
                break;
        }
        // Reached for an Up of 350 ms or more and for any action other than Down or Up, such as
        // Move, so dragging also ends the edit.
        EndEditAction(-1, -1);
        return false;
    }

    bool FocusNewElement(int x, int y)
    {
        var items = GetFocusElements().ToList();

        if (items.Count == 0)
        {
            return false;
        }

        foreach (var view in items)
        {
            // The first label whose native view contains the point gets a synthetic tap, and the
            // keyboard is left up for whatever that tap opens.
            if (((View)view.Handler!.PlatformView!).IsPointInsideView(x, y))
            {
                view.SendTapped();
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// The overlay and listeners go first so that further touches or Done presses cannot start a
    /// second end; the completion callback runs last, after focus and keyboard are settled.
    /// </summary>
    async void EndEditAction(int x, int y)
    {
        CleanUpOverlayView();
        DetachKeyboardDoneListeners();
        var focused = FocusNewElement(x, y);

        if (!focused)
        {
            DismiseKeyboard();
        }
        EntryUnfocusWorkaroundHelper.EnableUnfocusWorkaround(this);
        // Exceptions from the subclass's completion are routed through the app error handler,
        // since an async void method cannot surface them to a caller.
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () => await EditingCompleteAsync(CancellationToken.None));
    }
    void DismiseKeyboard()
    {
        var manager = (Android.Views.InputMethods.InputMethodManager?)Context.GetSystemService(Android.Content.Context.InputMethodService);
        manager!.HideSoftInputFromWindow(PlatformView!.WindowToken, Android.Views.InputMethods.HideSoftInputFlags.None);
    }
    void DetachKeyboardDoneListeners()
    {
        foreach (var editor in PlatformView!.GetChildrenOfType<Android.Widget.EditText>())
        {
            editor.EditorAction -= OnEditerAction;
        }
    }
    void CleanUpOverlayView()
    {
        overlayView!.Touch -= OnOverlayTouch;
        PlatformView!.GetRootView()!.RemoveView(overlayView);
        overlayView = null;
    }
    IEnumerable<Microsoft.Maui.Controls.View> GetFocusElements()
    {
        var listView = FindListView();

        if (listView is null)
        {
            yield break;
        }

        // Only labels that have a handler and at least one gesture recognizer count as tap
        // targets.
        foreach (var child in listView.GetVisualTreeDescendants())
        {
            if (child is Microsoft.Maui.Controls.Label { Handler: not null } label
                && label.GestureRecognizers.Any())
            {
                yield return label;
            }
        }
    }
    SfListView? FindListView()
    {
        // Walks up the MAUI parent chain and returns the nearest SfListView, or null if the cell
        // is not inside one.
        var parent = View!.Parent;

        while (parent is not null)
        {
            if (parent is SfListView lv)
            {
                return lv;
            }
            parent = parent.Parent;
        }

        return null;
    }
}
