/*
 * Forwards the agent's platform-neutral calls to the static native Android library: visit and
 * session control, privacy settings, crash and error reports, events, user identification and
 * location, and the wrapping of native actions and web request timings. Privacy options are
 * translated in both directions between the shared and the native data collection enums. The
 * native configuration held by ConfigurationFactory decides whether auto-start is on and whether
 * debug logging is switched on when that configuration is taken over. The injected logger receives
 * those level changes and is passed into each web request timing wrapper.
 */
using System.Collections.Generic;
using Android.App;
using Android.Locations;
using Prisatix.MAUI.Binding.Android;
using Prisatix.MAUI.Binding.Android.Conf;
using Prisatix.MAUI.Native;
using Org.Json;
using Prisatix.MAUI.Binding.Android.Crash;
using IDTXActionBinding = Prisatix.MAUI.Native.IActionBinding;

namespace Prisatix.MAUI.Android
{

    internal class AgentBinding : IAgentBinding
    {
        private readonly ILogger logger;
        internal AgentBinding(ILogger logger)
        {
            this.logger = logger;
        }

        public void EndVisit()
        {
            Binding.Android.Prisatix.EndVisit();
        }

        public void FlushEvents()
        {
            Binding.Android.Prisatix.FlushEvents();
        }

        public string GetRequestTag(string url)
        {
            // The url argument is not used; the native library supplies one request tag that is
            // not tied to a URL.
            return Binding.Android.Prisatix.RequestTag;
        }

        public string GetRequestTagHeader()
        {
            return Binding.Android.Prisatix.RequestTagHeader;
        }

        public UserPrivacyOptions GetUserPrivacyOptions()
        {
            Binding.Android.Conf.UserPrivacyOptions nativeUserPrivacyOptions = Binding.Android.Prisatix.UserPrivacyOptions;
            // Off and Performance map one to one; any other native level falls through to
            // UserBehavior, and the crash reporting opt-in is copied unchanged in every case.
            if (nativeUserPrivacyOptions.DataCollectionLevel == Binding.Android.Conf.DataCollectionLevel.Off)
            {
                return new UserPrivacyOptions(DataCollectionLevel.Off, nativeUserPrivacyOptions.IsCrashReportingOptedIn);
            }
            else if (nativeUserPrivacyOptions.DataCollectionLevel == Binding.Android.Conf.DataCollectionLevel.Performance)
            {
                return new UserPrivacyOptions(DataCollectionLevel.Performance, nativeUserPrivacyOptions.IsCrashReportingOptedIn);
            }
            else
            {
                return new UserPrivacyOptions(DataCollectionLevel.UserBehavior, nativeUserPrivacyOptions.IsCrashReportingOptedIn);
            }
        }

        public void ApplyUserPrivacyOptions(UserPrivacyOptions options)
        {
            // The builder is obtained from the native options currently in force, and its data
            // collection level and crash opt-in are then set from the shared options.
            Binding.Android.Conf.UserPrivacyOptions.Builder builder = Binding.Android.Prisatix.UserPrivacyOptions.NewBuilder();
            if (options.DataCollectionLevel == DataCollectionLevel.Off)
            {
                builder.WithDataCollectionLevel(Binding.Android.Conf.DataCollectionLevel.Off);
            }
            else if (options.DataCollectionLevel == DataCollectionLevel.Performance)
            {
                builder.WithDataCollectionLevel(Binding.Android.Conf.DataCollectionLevel.Performance);
            }
            else
            {
                // Any shared level other than Off or Performance becomes UserBehavior, mirroring
                // the mapping in GetUserPrivacyOptions.
                builder.WithDataCollectionLevel(Binding.Android.Conf.DataCollectionLevel.UserBehavior);
            }
            builder.WithCrashReportingOptedIn(options.CrashReportingOptedIn);
            Binding.Android.Prisatix.ApplyUserPrivacyOptions(builder.Build());
        }

        public IWebRequestTiming GetWebRequestTiming(string requestTag, string url)
        {
            // The url argument is not used; the native timing is looked up by request tag alone,
            // and the tag is also handed to the wrapper so it can read an action id from it.
            return new Native.WebRequestTiming(logger, new WebRequestTimingBinding(Binding.Android.Prisatix.GetWebRequestTiming(requestTag), requestTag));
        }

        public void IdentifyUser(string user)
        {
            Binding.Android.Prisatix.IdentifyUser(user);
        }

        public void SetGPSLocation(double latitude, double longitude)
        {
            // The Location is created with an empty provider name, and only latitude and longitude
            // are set on it.
            Binding.Android.Prisatix.SetGpsLocation(new Location("") { Latitude = latitude, Longitude = longitude });
        }

        public void Shutdown()
        {
            Binding.Android.Prisatix.Shutdown();
        }

        public void ReportCrash(string crashName, string reason, string stacktrace, bool custom)
        {
            // The custom flag chooses the Custom platform type; otherwise the crash is reported as
            // Xamarin.
            Binding.Android.Prisatix.ReportCrash(custom ? PlatformType.Custom : PlatformType.Xamarin, crashName, reason, stacktrace);
            // A new session is started after every crash report, so anything reported later
            // belongs to a fresh session.
            Binding.Android.Prisatix.CreateNewSession();
        }

        public void ReportError(string errorName, string errorValue, string reason, string stacktrace)
        {
            // Errors are always reported with the Custom platform type.
            Binding.Android.Prisatix.ReportError(PlatformType.Custom, errorName, errorValue, reason, stacktrace);
        }

        public void SendEvent(string name, Dictionary<string, object> attributes)
        {
            // The attribute dictionary is converted through the JSONObject map constructor before
            // it is sent.
            Binding.Android.Prisatix.SendEvent(name, new JSONObject(attributes));
        }

        public void SendBizEvent(string type, Dictionary<string, object> attributes)
        {
            Binding.Android.Prisatix.SendBizEvent(type, new JSONObject(attributes));
        }

        public IDTXActionBinding EnterAction(string actionName)
        {
            // A top-level action with no parent; ActionBinding also accepts a null native result.
            return new ActionBinding(Binding.Android.Prisatix.EnterAction(actionName));
        }

        public bool IsNativeConfigurationAvailable()
        {
            return ConfigurationFactory.Configuration != null;
        }

        public bool IsAutoStartConfigured()
        {
            // Auto-start requires both a native configuration and its AutoStart flag to be set.
            return IsNativeConfigurationAvailable() && ConfigurationFactory.Configuration != null && ConfigurationFactory.Configuration.AutoStart;
        }

        public void TakeOverNativeConfiguration()
        {
            if (IsNativeConfigurationAvailable() && ConfigurationFactory.Configuration != null)
            {
                // The debug log level is the only setting taken over from the native configuration
                // here.
                if (ConfigurationFactory.Configuration.DebugLogLevel)
                {
                    logger.SetLogLevel(LogLevel.Debug);
                }
            }
        }

        public void Startup(Configuration configuration)
        {
            // The native configuration is built from the application id and beacon URL, plus the
            // crash reporting, debug logging, user opt-in and certificate validation flags.
            Binding.Android.Prisatix.Startup(Application.Context, new Binding.Android.Conf.PrisatixConfigurationBuilder(configuration.ApplicationId, configuration.BeaconUrl)
                .WithCrashReporting(configuration.CrashReporting)
                .WithDebugLogging(configuration.DebugLogging)
                .WithUserOptIn(configuration.UserOptIn)
                .WithCertificateValidation(configuration.CertificateValidation)
                .BuildConfiguration());
        }
    }
}
