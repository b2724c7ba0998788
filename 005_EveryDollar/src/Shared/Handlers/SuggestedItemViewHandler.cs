/*
 * Android handler that makes a suggested item border act as a drag-and-drop target. Its platform
 * view registers itself as its own drag listener. When a drag enters, it plays haptic feedback and
 * notifies the SuggestedItemView; when a drag exits, it notifies the item again. On a drop it
 * builds a drop event from the drag-drop service held on MainActivity and passes that event to the
 * item.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using EveryDollar.Domains.Budget.Views.Budget;
using EveryDollar.Extensions;
using EveryDollar.Platforms.Android;
using EveryDollar.Shared.Controls.DragAndDrop;
using EveryDollar.Shared.Services.DragAndDrop;
using Microsoft.Maui;
using Microsoft.Maui.Handlers;
using Microsoft.Maui.Platform;

namespace EveryDollar.Shared.Handlers;

public class SuggestedItemViewHandler : BorderHandler
{
    protected override ContentViewGroup CreatePlatformView()
    {
        var I = new SuggestedItemPlatformView(Context)
        {
            CrossPlatformLayout = VirtualView
        };
        return I;
    }

    protected override void ConnectHandler(ContentViewGroup platformView)
    {
        if (PlatformView is not SuggestedItemPlatformView view)
        {
            throw new ArgumentException($"The Android platform view must be of type {nameof(SuggestedItemPlatformView)}");
        }

        base.ConnectHandler(view);
    }

    private sealed class SuggestedItemPlatformView : Microsoft.Maui.Platform.ContentViewGroup, Android.Views.View.IOnDragListener
    {
        public SuggestedItemPlatformView(Context context) : base(context)
        {
            // Together with the override below, this makes the view always listen to its own drag
            // events.
            SetOnDragListener(this);
        }

        /// <summary>
        /// Null when the layout is not a SuggestedItemView; events are then still accepted, but no
        /// notifications are sent.
        /// </summary>
        private SuggestedItemView? SuggestedItem => CrossPlatformLayout as SuggestedItemView;

        /// <summary>
        /// Any non-null listener passed in is replaced by this view, and null is ignored, so
        /// outside code can neither swap out nor remove the drag handling.
        /// </summary>
        public override void SetOnDragListener(Android.Views.View.IOnDragListener? l)
        {
            if (l is not null)
                base.SetOnDragListener(this);
        }

        public bool OnDrag(Android.Views.View? v, DragEvent? dragEvent)
        {
            if (dragEvent is null)
                return false;

            switch (dragEvent.Action)
            {
                // Android delivers the later Entered, Exited and Drop events only to views that
                // accept Started.
                case Android.Views.DragAction.Started:
                    return true;

                case Android.Views.DragAction.Entered:
                    this.PerformCoinOverHapticFeedback();
                    this.SuggestedItem?.SendDragEntered();
                    return true;

                case Android.Views.DragAction.Exited:
                    this.SuggestedItem?.SendDragExited();
                    return true;

                case Android.Views.DragAction.Drop:
                    // The drop event is built from the shared service at the moment of the drop,
                    // so it reflects whatever that service holds for the drag in progress.
                    var dropEvent = MainActivity.DragDropService.BuildDropEvent();

                    this.SuggestedItem?.SendDropped(dropEvent);
                    return true;

                // Other actions, such as Location and Ended, are reported as not handled.
                default:
                    return false;
            }
        }
    }
}
