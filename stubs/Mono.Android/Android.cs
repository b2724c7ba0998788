// Stand-in for the Android SDK bindings in Mono.Android (android.*, java.security, org.json, org.w3c.dom), which can't
// run here: the types and members the Android-calling files use. Calls do nothing and return defaults;
// plain values (a location's coordinates, a view's size) are kept as set, a view group keeps its children,
// and a touch dispatched to a view reaches its Touch listeners (a view group's top-most child first).
using Android.Runtime;

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        public const string InputMethodService = "input_method";
        public const string TelephonyService = "phone";

        // No system services exist here.
        public virtual Java.Lang.Object GetSystemService(string name) => null;
        public virtual bool DeleteSharedPreferences(string name) => false;
    }

    public class Intent : Java.Lang.Object
    {
        public Android.OS.Bundle Extras { get; set; }
    }
}

namespace Android.Content.PM
{
    public class ApplicationInfo : Java.Lang.Object { }
    public class PackageInfo : Java.Lang.Object { }
}

namespace Android.App
{
    public class Application : Android.Content.Context
    {
        /// <summary>
        /// Null here; on Android this gives the running application's context.
        /// </summary>
        public static Android.Content.Context Context => null;
    }

    public class Activity : Android.Content.Context
    {
        public Android.Views.Window Window { get; set; }
    }
}

namespace Android.OS
{
    public interface IBinder : IJavaObject, Java.Interop.IJavaPeerable { }

    public sealed class Bundle : Java.Lang.Object
    {
        readonly Dictionary<string, Java.Lang.Object> values = new();
        /// <summary>
        /// Nothing adds to values, so every bundle reports no keys.
        /// </summary>
        public ICollection<string> KeySet() => values.Keys;
    }

    public enum BuildVersionCodes
    {
        UpsideDownCake = 34,
    }

    public static class Build
    {
        public static class VERSION
        {
            /// <summary>
            /// Reads as 0 here, so a check such as SdkInt &gt;= BuildVersionCodes.UpsideDownCake is
            /// false, whereas Android reports the device's API level.
            /// </summary>
            public static BuildVersionCodes SdkInt => default;
        }
    }

    public sealed class StrictMode : Java.Lang.Object
    {
        public interface IOnThreadViolationListener : IJavaObject, Java.Interop.IJavaPeerable { }
        public interface IOnVmViolationListener : IJavaObject, Java.Interop.IJavaPeerable { }
    }
}

namespace Android.OS.Strictmode
{
    public abstract class Violation : Java.Lang.Throwable { }
}

namespace Android.Locations
{
    public class Location : Java.Lang.Object
    {
        public Location(string provider) { }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }
}

namespace Android.Util
{
    public sealed class Log
    {
        public static int Debug(string tag, string msg) => 0;
        public static int Info(string tag, string msg) => 0;
    }
}

namespace Org.Json
{
    // Holds the name/value pairs it is built from.
    public class JSONObject : Java.Lang.Object
    {
        readonly Dictionary<string, object> values = new();

        public JSONObject(System.Collections.IDictionary copyFrom)
        {
            foreach (System.Collections.DictionaryEntry entry in copyFrom)
                values[(string)entry.Key] = entry.Value;
        }

        public bool Has(string name) => values.ContainsKey(name);
        /// <summary>
        /// A missing name throws KeyNotFoundException here, not the JSONException that org.json
        /// throws.
        /// </summary>
        public int GetInt(string name) => Convert.ToInt32(values[name]);
        public string GetString(string name) => Convert.ToString(values[name]);
    }
}

namespace Org.W3c.Dom
{
    public interface IElement : IJavaObject, Java.Interop.IJavaPeerable { }
}

namespace Android.Runtime
{
    public class RaiseThrowableEventArgs : EventArgs
    {
        public RaiseThrowableEventArgs(Exception exception) => Exception = exception;
        public Exception Exception { get; }
    }

    public static class AndroidEnvironment
    {
        // No Java thread throws here, so nothing raises it.
        public static event EventHandler<RaiseThrowableEventArgs> UnhandledExceptionRaiser;
    }
}

namespace Android.Animation
{
    public abstract class Animator : Java.Lang.Object { }
}

namespace Android.Graphics
{
    public class Rect : Java.Lang.Object
    {
        public int Top;
    }
}

namespace Android.Views
{
    public enum FeedbackConstants
    {
        VirtualKey = 1,
        SegmentTick = 26,
    }

    public enum MotionEventActions
    {
        Down = 0,
        Up = 1,
    }

    public sealed class MotionEvent : Java.Lang.Object
    {
        public MotionEventActions Action { get; set; }
        public float RawX { get; set; }
        public float RawY { get; set; }
    }

    public class View : Java.Lang.Object
    {
        public View(Android.Content.Context context) => Context = context;

        public Android.Content.Context Context { get; }
        public bool HapticFeedbackEnabled { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        /// <summary>
        /// Android gives the top-most view of the window's hierarchy; here each view is its own
        /// root.
        /// </summary>
        public View RootView => this;
        public IViewParent Parent { get; internal set; }
        public Android.OS.IBinder WindowToken => null;

        public event EventHandler<TouchEventArgs> Touch;

        /// <summary>Raises Touch; true when a listener handled the touch.</summary>
        public virtual bool DispatchTouchEvent(MotionEvent e)
        {
            if (Touch is not { } listeners) return false;
            var args = new TouchEventArgs(true, e);
            listeners(this, args);
            return args.Handled;
        }

        public bool PerformHapticFeedback(FeedbackConstants feedbackConstant) => false;
        /// <summary>
        /// Both leave their argument untouched here, while Android fills the rectangle and the x
        /// and y screen position.
        /// </summary>
        public bool GetGlobalVisibleRect(Android.Graphics.Rect r) => false;
        public void GetLocationOnScreen(int[] location) { }
        public bool RequestFocus() => false;

        public class TouchEventArgs : EventArgs
        {
            public TouchEventArgs(bool handled, MotionEvent e)
            {
                Handled = handled;
                Event = e;
            }

            public bool Handled { get; set; }
            public MotionEvent Event { get; }
        }
    }

    public interface IViewParent
    {
    }

    public class ViewGroup : View, IViewParent
    {
        readonly List<View> children = new();

        public ViewGroup(Android.Content.Context context) : base(context) { }
        public int ChildCount => children.Count;
        public View GetChildAt(int index) => children[index];
        /// <summary>
        /// Android throws when the child already has a parent; here the child is added again and
        /// re-parented.
        /// </summary>
        public virtual void AddView(View child)
        {
            children.Add(child);
            child.Parent = this;
        }

        public virtual void RemoveView(View view)
        {
            if (children.Remove(view)) view.Parent = null;
        }

        /// <summary>The last child added lies on top and is offered the touch first (every child here fills its parent).</summary>
        public override bool DispatchTouchEvent(MotionEvent e)
        {
            for (var i = children.Count - 1; i >= 0; i--)
            {
                if (children[i].DispatchTouchEvent(e)) return true;
            }
            return base.DispatchTouchEvent(e);
        }
    }

    public abstract class Window : Java.Lang.Object
    {
        public abstract View DecorView { get; }
    }
}

namespace Android.Views.InputMethods
{
    public enum ImeAction
    {
        Done = 6,
    }

    public enum ShowFlags
    {
        Forced = 2,
    }

    public enum HideSoftInputFlags
    {
        None = 0,
    }

    public sealed class InputMethodManager : Java.Lang.Object
    {
        public bool ShowSoftInput(Android.Views.View view, ShowFlags flags) => false;
        public bool HideSoftInputFromWindow(Android.OS.IBinder windowToken, HideSoftInputFlags flags) => false;
    }
}

namespace Android.Widget
{
    public class TextView : Android.Views.View
    {
        public TextView(Android.Content.Context context) : base(context) { }

        public event EventHandler<EditorActionEventArgs> EditorAction;

        public class EditorActionEventArgs : EventArgs
        {
            public EditorActionEventArgs(Android.Views.InputMethods.ImeAction actionId) => ActionId = actionId;

            public Android.Views.InputMethods.ImeAction ActionId { get; }
        }
    }

    public class EditText : TextView
    {
        public EditText(Android.Content.Context context) : base(context) { }
    }
}

namespace Android.Webkit
{
    public class WebView : Android.Views.ViewGroup
    {
        public WebView(Android.Content.Context context) : base(context) { }
    }
}

namespace Android.Telephony
{
    public class TelephonyManager : Java.Lang.Object
    {
    }
}

namespace Java.Security
{
    public class GeneralSecurityException : Java.Lang.Exception
    {
    }
}
