// Stand-in for MAUI's Android platform view of a layout (Microsoft.Maui.Platform.LayoutViewGroup in
// Microsoft.Maui for Android), which the platform-neutral MAUI build lacks.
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
        /// <summary>The descendants of the given type; the stand-in's view groups keep no children.</summary>
        public static IEnumerable<T> GetChildrenOfType<T>(this Android.Views.ViewGroup viewGroup) where T : Android.Views.View =>
            Enumerable.Empty<T>();
    }
}
