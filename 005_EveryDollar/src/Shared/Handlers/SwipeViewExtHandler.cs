/*
 * Android handler for SwipeViewExt. It extends the stock swipe view mapper with an IsOpen mapping
 * and uses a platform view that can refuse touches. A change to IsOpen calls the control's
 * SendOpenChanged. The platform view is bound to its element through MauiSwipeView's non-public
 * SetElement method using reflection, and it passes touches on only while swiping is enabled.
 */
using System.Reflection;
using Microsoft.Maui;
using Microsoft.Maui.Handlers;
using Microsoft.Maui.Platform;
using Android.Content;
using Android.Views;
using EveryDollar.Shared.Controls;

namespace EveryDollar.Shared.Handlers;

public class SwipeViewExtHandler : SwipeViewHandler
{
    /// <summary>
    /// Built on SwipeViewHandler.Mapper, so all of the standard mappings still apply alongside
    /// IsOpen.
    /// </summary>
    public static readonly IPropertyMapper<SwipeViewExt, SwipeViewExtHandler> PropertyMapper =
        new PropertyMapper<SwipeViewExt, SwipeViewExtHandler>(SwipeViewHandler.Mapper)
        {
            ["IsOpen"] = MapIsOpen
        };

    public SwipeViewExtHandler() : base(PropertyMapper)
    {
    }

    protected override MauiSwipeView CreatePlatformView()
    {
        var view = new MauiSwipeViewExt(Context)
        {
            CrossPlatformLayout = VirtualView,
        };

        view.SetElement(VirtualView);
        return view;
    }

    static void MapIsOpen(SwipeViewExtHandler handler, SwipeViewExt swipeView)
    {
        swipeView.SendOpenChanged();
    }

    public class MauiSwipeViewExt(Context context) : MauiSwipeView(context)
    {
        private static readonly MethodInfo? SetElementMethod = typeof(MauiSwipeView).GetMethod("SetElement", BindingFlags.NonPublic | BindingFlags.Instance);
        private SwipeViewExt? VirtualView => CrossPlatformLayout as SwipeViewExt;

        public void SetElement(ISwipeView swipeView)
        {
            // If reflection did not find the method, this call does nothing.
            SetElementMethod?.Invoke(this, new object[] { swipeView });
        }

        public override bool OnTouchEvent(MotionEvent? e)
        {
            // A missing virtual view counts as enabled. When swiping is disabled, the base handler
            // is not called and the touch is reported as not handled.
            return (VirtualView?.IsSwipeEnabled ?? true) && base.OnTouchEvent(e);
        }
    }
}
