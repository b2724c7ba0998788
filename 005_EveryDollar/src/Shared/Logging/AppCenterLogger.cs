using Prisatix.MAUI;
using EveryDollar.Clients.Exceptions;
using EveryDollar.Common;
using EveryDollar.Common.Exceptions;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Networking;
using Lorrivik.Logging.Loggers.Mobile;

namespace EveryDollar.Shared.Logging;

/// <summary>
/// Sends events and errors to App Center and Prisatix; failures are only written to the console so
/// logging never throws into the app.
/// </summary>
public class AppCenterLogger : IMobilePlatformLogger
{
    public static AppData AppDataInstance { get; set; }
    private static IPrisatix Agent => Startup.ServiceProvider.GetRequiredService<IPrisatix>();

    public void LogEvent(string eventId, IDictionary<string, string> parameters)
    {
        try
        {
            // Adds keys to the caller's dictionary; if a key is already present, Add throws and
            // the event is dropped.
            parameters.Add("AppName", AppInfo.Name);
            parameters.Add("DeviceType", DeviceInfo.Platform.ToString());
            parameters.Add("Cellular", Connectivity.ConnectionProfiles.Contains(ConnectionProfile.Cellular).ToString().ToLower());
            parameters.Add("WiFi", Connectivity.ConnectionProfiles.Contains(ConnectionProfile.WiFi).ToString().ToLower());
            // Identify events never carry UserType.
            if (eventId != "Identify" && !string.IsNullOrEmpty(AppDataInstance?.UserType))
            {
                parameters.Add("UserType", AppDataInstance.UserType);
            }

            Analytics.TrackEvent(eventId, parameters);

            // Prisatix takes object values, so the same data is copied into a new dictionary.
            Agent.SendBizEvent(eventId, parameters.ToDictionary(t => t.Key, t => (object)t.Value));
        }
        catch (Exception e)
        {
            Console.WriteLine($"ERROR: {e}");
        }
    }

    public void LogException(Exception e)
    {
        try
        {
            // Order matters: HTTP errors go to App Center with request details; the known network
            // and token-expiry errors are tracked as an analytics event and Prisatix error rather
            // than a crash report; everything else reaches both as a general error.
            switch (e)
            {
                case EveryDollarHttpException httpException:
                    LogHttpException(httpException);
                    break;
                case NetworkErrorException:
                case ConnectionOfflineException:
                case Authentication.Exceptions.RefreshTokenExpiredException:
                    LogExpectedException(e);
                    break;
                default:
                    LogGeneralException(e);
                    break;
            }
        }
        catch (Exception ex)
        {
            Console.WriteLine($"ERROR: {ex}");
        }
    }

    private void LogGeneralException(Exception e)
    {
        // report to AppCenter
        var properties = new Dictionary<string, string>
        {
            { "networkAccess", Connectivity.NetworkAccess.ToString() }
        };

        Crashes.TrackError(e, properties);

        // report to prisatix
        LogExceptionToPrisatix(e);
    }

    private static void LogHttpException(EveryDollarHttpException e)
    {
        // Example: a 404 becomes "404 - NotFound". A null StatusCode leaves the code empty.
        var code = e.StatusCode.HasValue ? $"{(int)e.StatusCode.Value} - {e.StatusCode}" : null;

        var properties = new Dictionary<string, string>
        {
            { "networkAccess", Connectivity.NetworkAccess.ToString() },
            { "cv", e.CorrelationVector?.Value },
            { "statusCode", code },
            { "requestUri", e.RequestUri },
            { "message", e.Message },
            { "responseContent", e.ResponseContent }
        };
        
        // HTTP errors are sent to App Center only, not to Prisatix.
        Crashes.TrackError(e, properties);
    }

    private void LogExpectedException(Exception e)
    {
        var properties = new Dictionary<string, string>
        {
            { "networkAccess", Connectivity.NetworkAccess.ToString() },
            { "exception", e.GetType().Name },
            { "message", e.Message },
            { "stackTrace", e.ToString() }
        };

        // Sent as an analytics event, so these errors do not appear as crash reports.
        Analytics.TrackEvent("ExpectedErrorHandled", properties);

        // report to prisatix
        LogExceptionToPrisatix(e);
    }

    public void SetUserId(string userId)
    {
        try
        {
            AppCenter.SetUserId(userId);
        }
        catch (Exception e)
        {
            Console.WriteLine($"ERROR: {e}");
        }
    }

    private static void LogExceptionToPrisatix(Exception e)
    {
        if (e.StackTrace == null)
        {
            // No stacktrace -> means that the exception was constructed by ourselves to wrap an OperationCancelExceptions within a nested function.
            // We still want to report those OperationCancelExceptions but as we can't get a proper stacktrace we can instead get as much information as possible from the wrapped exception when 
            // reporting to prisatix. 
            Agent.ReportErrorStacktrace(e.GetType().Name, e.GetType().Name,
                e.InnerException?.Message ?? "No InnerException Message!",
                e.InnerException?.StackTrace ?? "No InnerException StackTrace!");
        }
        else
        {
            // Errors with a stack trace are sent to Prisatix as they are.
            Agent.ReportError(e.GetType().Name, e);
        }
    }
}
