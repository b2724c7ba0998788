/*
 * Android handler that makes the undo coin border a drag target. Its platform view always acts as
 * its own drag listener and accepts a drag when it starts. It tells the UndoCoin when a drag
 * enters or leaves it. A drop is accepted, but this handler takes no further action on it.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using EveryDollar.Domains.Budget.Views.Budget;
using EveryDollar.Extensions;
using EveryDollar.Shared.Controls.DragAndDrop;
using EveryDollar.Shared.Services.DragAndDrop;
using Microsoft.Maui;
using Microsoft.Maui.Handlers;
using Microsoft.Maui.Platform;

namespace EveryDollar.Shared.Handlers;

public class UndoCoinHandler : BorderHandler
{
    protected override ContentViewGroup CreatePlatformView()
    {
        var I = new UndoCoinPlatformView(Context)
        {
            CrossPlatformLayout = VirtualView
        };
        return I;
    }

    protected override void ConnectHandler(ContentViewGroup platformView)
    {
        if (PlatformView is not UndoCoinPlatformView view)
        {
            throw new ArgumentException($"The Android platform view must be of type {nameof(UndoCoinPlatformView)}");
        }

        base.ConnectHandler(view);
    }

    private sealed class UndoCoinPlatformView : ContentViewGroup, Android.Views.View.IOnDragListener
    {
        public UndoCoinPlatformView(Context context) : base(context)
        {
            // The override below replaces any non-null listener with this view and ignores null,
            // so the drag handling stays attached.
            SetOnDragListener(this);
        }

        /// <summary>
        /// Null when the layout is not an UndoCoin; events are then still accepted but are not
        /// passed on.
        /// </summary>
        private UndoCoin? UndoCoin => CrossPlatformLayout as UndoCoin;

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
                // Android sends the later Entered, Exited and Drop events only to views that
                // accept Started.
                case Android.Views.DragAction.Started:
                    return true;

                case Android.Views.DragAction.Entered:
                    this.UndoCoin?.SendDragEntered();
                    return true;

                case Android.Views.DragAction.Exited:
                    this.UndoCoin?.SendDragExited();
                    return true;

                // Returning true marks the drop as consumed without notifying the coin.
                case Android.Views.DragAction.Drop:
                    return true;

                // Other actions, such as Location and Ended, are reported as not handled.
                default:
                    return false;
            }
        }
    }
}
