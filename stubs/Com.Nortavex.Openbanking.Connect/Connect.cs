// Stand-in for the NortaVex bank-connect Android SDK binding (Com.Nortavex.Openbanking.Connect; not
// served by the registry), written from this project's caller (010 NortaVexConnect). No bank widget
// opens here: Start opens a session and raises Started, and a test then acts in the widget's place
// through the session: done or an error. Each call reaches the caller's IEventHandler as the
// widget's callback would.
using Android.App;
using Org.Json;

namespace Com.Nortavex.Openbanking.Connect
{
    public interface IEventHandler
    {
        void OnCancel(JSONObject p0);

        void OnDone(JSONObject p0);

        void OnError(JSONObject p0);

        void OnLoad();

        void OnRoute(JSONObject p0);

        void OnUser(JSONObject p0);
    }

    public class Connect : Java.Lang.Object
    {
        /// <summary>
        /// Raised when a flow starts, so a test can act in the widget.
        /// </summary>
        public static event Action<ConnectSession> Started;

        /// <summary>
        /// The last flow started, finished or not.
        /// </summary>
        public static ConnectSession Current { get; private set; }

        public static void Start(Activity activity, string url, IEventHandler eventHandler)
        {
            var session = new ConnectSession(eventHandler);
            Current = session;
            eventHandler.OnLoad();
            Started?.Invoke(session);
        }
    }

    public class ConnectSession
    {
        private readonly IEventHandler eventHandler;

        internal ConnectSession(IEventHandler eventHandler) => this.eventHandler = eventHandler;

        /// <summary>
        /// Set once done or an error has been reported; the widget then sends nothing more.
        /// </summary>
        public bool IsFinished { get; private set; }

        public void Done(IDictionary<string, object> payload = null) => Send(h => h.OnDone(ToJson(payload)));

        public void Error(int code, string message) =>
            Send(h => h.OnError(ToJson(new Dictionary<string, object> { { "code", code }, { "message", message } })));

        private void Send(Action<IEventHandler> callback)
        {
            if (IsFinished)
            {
                throw new InvalidOperationException("The connect flow has already finished.");
            }

            IsFinished = true;
            callback(eventHandler);
        }

        private static JSONObject ToJson(IDictionary<string, object> payload) =>
            new JSONObject(new Dictionary<string, object>(payload ?? new Dictionary<string, object>()));
    }
}
