// Stand-in for Syncfusion.Maui.Core's gesture detector extensions (not served): a view's tap
// listener is fed from MAUI's own tap recognizer. The project's list rows act on taps only, so
// double taps and touches are not fed.
namespace Syncfusion.Maui.Core.Internals
{
    public static class GestureDetectorExtensions
    {
        public static void AddGestureListener(this View view, object listener)
        {
            if (listener is ITapGestureListener tapListener)
            {
                var tap = new TapGestureRecognizer();
                tap.Tapped += (_, _) => tapListener.OnTap(new TapEventArgs());
                view.GestureRecognizers.Add(tap);
            }
        }

        public static void AddTouchListener(this View view, ITouchListener listener)
        {
        }
    }
}
