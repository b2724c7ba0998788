// Stand-in for Syncfusion.Maui.Core's gesture detector extensions (not served): a view's gesture
// and touch listeners are fed from MAUI's own tap and pointer recognizers.
namespace Syncfusion.Maui.Core.Internals
{
    public static class GestureDetectorExtensions
    {
        public static void AddGestureListener(this View view, object listener)
        {
            if (listener is ITapGestureListener tapListener)
            {
                var tap = new TapGestureRecognizer();
                tap.Tapped += (_, e) => tapListener.OnTap(new TapEventArgs(e.GetPosition(view) ?? Point.Zero, 1));
                view.GestureRecognizers.Add(tap);
            }

            if (listener is IDoubleTapGestureListener doubleTapListener)
            {
                var doubleTap = new TapGestureRecognizer { NumberOfTapsRequired = 2 };
                doubleTap.Tapped += (_, e) => doubleTapListener.OnDoubleTap(new TapEventArgs(e.GetPosition(view) ?? Point.Zero, 2));
                view.GestureRecognizers.Add(doubleTap);
            }
        }

        public static void AddTouchListener(this View view, ITouchListener listener)
        {
            var pointer = new PointerGestureRecognizer();
            pointer.PointerPressed += (_, e) => listener.OnTouch(new PointerEventArgs(e.GetPosition(view) ?? Point.Zero));
            pointer.PointerMoved += (_, e) => listener.OnTouch(new PointerEventArgs(e.GetPosition(view) ?? Point.Zero));
            pointer.PointerReleased += (_, e) => listener.OnTouch(new PointerEventArgs(e.GetPosition(view) ?? Point.Zero));
            view.GestureRecognizers.Add(pointer);
        }
    }
}
