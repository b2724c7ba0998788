// Stand-in for Syncfusion.Maui.ListView's enums and event arguments (not served): the ones the
// project's handlers take.
namespace Syncfusion.Maui.ListView;

public enum AutoFitMode
{
    None,
    Height,
    DynamicHeight,
}

public enum ItemType
{
    Header,
    Footer,
    GroupHeader,
    Record,
}

/// <summary>
/// Only Tap is defined here, whereas Syncfusion's enum also offers double tap and long press.
/// </summary>
public enum TouchGesture
{
    Tap,
}

public enum CachingStrategy
{
    RecycleTemplate,
    CreateNewTemplate,
}

public enum DragStartMode
{
    None,
    OnHold,
}

public enum DragAction
{
    Start,
    Dragging,
    Drop,
}

/// <summary>
/// Only Idle is defined here, whereas Syncfusion's enum also names dragging and fling states.
/// </summary>
public enum ListViewScrollState
{
    Idle,
}

public class AutoScroller
{
    public bool AllowOutsideScroll { get; set; } = true;

    public double ScrollMargin { get; set; } = 15;
}

public class ItemTappedEventArgs : EventArgs
{
    public object? DataItem { get; init; }
}

public class ItemAppearingEventArgs : EventArgs
{
    public object? DataItem { get; init; }
}

public class ListViewLoadedEventArgs : EventArgs
{
}

public class ItemSelectionChangedEventArgs : EventArgs
{
}

public class ScrollStateChangedEventArgs : EventArgs
{
    public ListViewScrollState ScrollState { get; init; }
}

public class SwipeStartingEventArgs : EventArgs
{
    public object? DataItem { get; init; }

    public SwipeDirection Direction { get; init; }

    public bool Cancel { get; set; }
}

public class ItemDraggingEventArgs : EventArgs
{
    public DragAction Action { get; init; }

    public Rect Bounds { get; init; }

    public object? DataItem { get; init; }

    public int OldIndex { get; init; }

    public int NewIndex { get; init; }

    public bool Cancel { get; set; }

    public bool Handled { get; set; }
}
