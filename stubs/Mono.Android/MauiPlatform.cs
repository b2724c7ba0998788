// Stand-in for MAUI's Android platform view of a layout (Microsoft.Maui.Platform.LayoutViewGroup in
// Microsoft.Maui for Android) and its GetChildrenOfType, which the platform-neutral MAUI build lacks.
namespace Microsoft.Maui.Platform
{
    public class LayoutViewGroup : Android.Views.ViewGroup
    {
        public LayoutViewGroup(Android.Content.Context context) : base(context) { }
    }
}

namespace Microsoft.Maui.Platform
{
    public static class ViewGroupExtensions
    {
        /// <summary>The descendants of the given type, depth first.</summary>
        public static IEnumerable<T> GetChildrenOfType<T>(this Android.Views.ViewGroup viewGroup) where T : Android.Views.View
        {
            for (var i = 0; i < viewGroup.ChildCount; i++)
            {
                var child = viewGroup.GetChildAt(i);
                if (child is T match) yield return match;
                if (child is Android.Views.ViewGroup group)
                {
                    foreach (var inner in group.GetChildrenOfType<T>()) yield return inner;
                }
            }
        }
    }
}
