/*
 * Extends SwipeView with a bindable IsSwipeEnabled flag, which closes an open swipe when set to
 * false, and with an OpenChanged event that reports the open state. SendOpenChanged reads IsOpen
 * through the ISwipeView interface and passes it to subscribers in OpenChangedEventArgs. It is
 * internal, so only code in the same assembly can raise the event.
 */
namespace EveryDollar.Shared.Controls;

public class SwipeViewExt : SwipeView
{
    /// <summary>
    /// Defaults to true and binds two-way.
    /// </summary>
    public static readonly BindableProperty IsSwipeEnabledProperty = BindableProperty.Create ( nameof ( IsSwipeEnabled ),
                                                                                               typeof ( bool ),
                                                                                               typeof ( SwipeViewExt ),
                                                                                               true,
                                                                                               BindingMode.TwoWay,
                                                                                               propertyChanged: SwipeEnabledChanged );

    static void SwipeEnabledChanged ( BindableObject bindable, object _, object newValue )
    {
        // Acts only on a change to false, and only when the view reports itself open. Setting
        // true, or disabling a view that is already closed, does nothing.
        if ( newValue is false )
        {
            if ( bindable is ISwipeViewController { IsOpen: true } )
            {
                if ( bindable is SwipeView swipeView )
                {
                    swipeView.Close ();
                }
            }
        }
    }

    public bool IsSwipeEnabled
    {
        get => (bool) GetValue ( IsSwipeEnabledProperty );
        set => SetValue ( IsSwipeEnabledProperty, value );
    }


    public event EventHandler<OpenChangedEventArgs> OpenChanged;

    internal void SendOpenChanged ()
        => OpenChanged?.Invoke ( this, new OpenChangedEventArgs ( ( (ISwipeView) this ).IsOpen ) );
}

public class OpenChangedEventArgs : EventArgs
{
    public OpenChangedEventArgs ( bool isOpen ) => IsOpen = isOpen;

    public bool IsOpen { get; }
}
