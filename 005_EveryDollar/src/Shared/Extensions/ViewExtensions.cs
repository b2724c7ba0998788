/*
 * Helpers for MAUI views. Two walk up the parent chain to find the first width or height that has
 * been laid out; a third simulates a tap by calling TapGestureRecognizer's non-public SendTapped
 * method through reflection.
 */
using System.Reflection;
using Microsoft.Maui.Controls;

namespace EveryDollar.Shared.Extensions;

public static class ViewExtensions
{
    public static double GetRenderedWidth(this VisualElement view)
    {
        VisualElement? result = view;
        while (true)
        {
            // -1 means neither the view nor any VisualElement ancestor has a positive size; a
            // parent that is not a VisualElement also ends the walk. For example, a view of width
            // 0 inside a parent 320 wide returns 320.
            if (result == null) { return -1; }

            if (result.Width > 0) { return result.Width; }
            result = result.Parent as VisualElement;
        }
    }
    public static double GetRenderedHeight(this VisualElement view)
    {
        VisualElement? result = view;
        while (true)
        {
            if (result == null) { return -1; }

            if (result.Height > 0) { return result.Height; }
            result = result.Parent as VisualElement;
        }
    }
    
    private static readonly MethodInfo SendTappedMethodInfo = typeof(TapGestureRecognizer).GetMethod("SendTapped", BindingFlags.Instance | BindingFlags.NonPublic);

    public static bool SendTapped(this View view)
    {
        // Only the first TapGestureRecognizer on the view is triggered; a view without one returns
        // false.
        var tapGesture = view.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault();

        if (tapGesture is null)
            return false;

        SendTappedMethodInfo.Invoke(tapGesture, new object?[] { view, null });

        return true;
    }
}
