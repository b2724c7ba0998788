// Stand-in for the platform-neutral Prisatix MAUI core (namespace Prisatix.MAUI), which the registry does
// not serve: the agent interface the app resolves, the logger base and the shared option types that part
// 001 builds on. Plain: the agent keeps in memory the errors it is told, where a caller reads them
// back, and hands each error and business event on to its platform binding.
using Prisatix.MAUI.Native;

namespace Prisatix.MAUI
{
    public interface IPrisatix
    {
        void SendBizEvent(string type, Dictionary<string, object> attributes);
        void ReportError(string errorName, Exception exception);
        void ReportErrorStacktrace(string errorName, string errorValue, string reason, string stacktrace);
    }

    public record ReportedError(string ErrorName, string ErrorValue, string Reason, string Stacktrace);

    public enum LogLevel
    {
        Debug,
        Info,
    }

    public interface ILogger
    {
        void SetLogLevel(LogLevel level);
        void Debug(string message);
        void Release(string message);
    }

    public abstract class Logger : ILogger
    {
        protected LogLevel level = LogLevel.Info;

        public void SetLogLevel(LogLevel level) => this.level = level;

        // Debug lines are written only at the Debug level; release lines always.
        public void Debug(string message)
        {
            if (level == LogLevel.Debug)
            {
                LogLine(message);
            }
        }

        public void Release(string message) => LogLine(message);

        protected abstract void LogLine(string message);
    }

    public enum DataCollectionLevel
    {
        Off,
        Performance,
        UserBehavior,
    }

    public class UserPrivacyOptions
    {
        public UserPrivacyOptions(DataCollectionLevel dataCollectionLevel, bool crashReportingOptedIn)
        {
            DataCollectionLevel = dataCollectionLevel;
            CrashReportingOptedIn = crashReportingOptedIn;
        }

        public DataCollectionLevel DataCollectionLevel { get; }
        public bool CrashReportingOptedIn { get; }
    }

    public class Configuration
    {
        public string ApplicationId { get; set; }
        public string BeaconUrl { get; set; }
        public bool CrashReporting { get; set; }
        public bool DebugLogging { get; set; }
        public bool UserOptIn { get; set; }
        public bool CertificateValidation { get; set; }
    }

    public interface IWebRequestTiming
    {
        void StartWebRequestTiming();
        void StopWebRequestTiming();
        void StopWebRequestTiming(string url, int statusCode, string respPhrase);
    }
}

namespace Prisatix.MAUI.Native
{
    public interface IAgentBinding
    {
        void EndVisit();
        void FlushEvents();
        string GetRequestTag(string url);
        string GetRequestTagHeader();
        UserPrivacyOptions GetUserPrivacyOptions();
        void ApplyUserPrivacyOptions(UserPrivacyOptions options);
        IWebRequestTiming GetWebRequestTiming(string requestTag, string url);
        void IdentifyUser(string user);
        void SetGPSLocation(double latitude, double longitude);
        void Shutdown();
        void ReportCrash(string crashName, string reason, string stacktrace, bool custom);
        void ReportError(string errorName, string errorValue, string reason, string stacktrace);
        void SendEvent(string name, Dictionary<string, object> attributes);
        void SendBizEvent(string type, Dictionary<string, object> attributes);
        IActionBinding EnterAction(string actionName);
        bool IsNativeConfigurationAvailable();
        bool IsAutoStartConfigured();
        void TakeOverNativeConfiguration();
        void Startup(Configuration configuration);
    }

    public interface IActionBinding
    {
        void Cancel();
        IActionBinding EnterAction(string actionName);
        string GetRequestTag(string url);
        string GetRequestTagHeader();
        bool IsActionOpen();
        void LeaveAction();
        void ReportError(string errorName, int errorCode);
        void ReportEvent(string eventName);
        void ReportValue(string valueName, int value);
        void ReportValue(string valueName, double value);
        void ReportValue(string valueName, string value);
    }

    public interface IWebRequestTimingBinding
    {
        void StartWebRequestTiming();
        void StopWebRequestTiming();
        void StopWebRequestTiming(string url, int statusCode, string respPhrase);
    }

    public class WebRequestTiming : IWebRequestTiming
    {
        private readonly ILogger logger;
        private readonly IWebRequestTimingBinding binding;

        public WebRequestTiming(ILogger logger, IWebRequestTimingBinding binding)
        {
            this.logger = logger;
            this.binding = binding;
        }

        public void StartWebRequestTiming() => binding.StartWebRequestTiming();
        public void StopWebRequestTiming() => binding.StopWebRequestTiming();
        public void StopWebRequestTiming(string url, int statusCode, string respPhrase) => binding.StopWebRequestTiming(url, statusCode, respPhrase);
    }

    public abstract class AgentBase : IPrisatix
    {
        protected readonly IAgentBinding agentBinding;
        protected readonly ILogger logger;
        protected bool isAgentStarted;
        private readonly List<ReportedError> reportedErrors = new();

        protected AgentBase(IAgentBinding agentBinding, ILogger logger)
        {
            this.agentBinding = agentBinding;
            this.logger = logger;
        }

        public IReadOnlyList<ReportedError> ReportedErrors => reportedErrors;

        // Fails, and the agent stays not started, when it has no platform binding to start.
        protected bool StartupCheck() => agentBinding != null;

        public void SendBizEvent(string type, Dictionary<string, object> attributes) => agentBinding.SendBizEvent(type, attributes);

        public void ReportError(string errorName, Exception exception) =>
            ReportErrorStacktrace(errorName, exception.GetType().Name, exception.Message, exception.StackTrace);

        public void ReportErrorStacktrace(string errorName, string errorValue, string reason, string stacktrace)
        {
            reportedErrors.Add(new ReportedError(errorName, errorValue, reason, stacktrace));
            agentBinding.ReportError(errorName, errorValue, reason, stacktrace);
        }
    }
}
