/*
 * Records each log entry as a Bugsnag breadcrumb, with the entry's properties attached as
 * metadata. The breadcrumb is named by the analytics event name or the engineering event id. Other
 * entry kinds produce a null name that is still passed on.
 */
using Bugsnag.Maui;
using Lorrivik.Logging.Core.Internal;
using Lorrivik.Logging.Core.Pipeline;

namespace EveryDollar.Shared.Logging;

public class BugsnagBreadcrumbTransport : LogTransport
{
    private readonly IBugsnag bugsnag = BugsnagMaui.Current;

    protected override void Handle(LogEntry log)
    {
        try
        {
            string eventNameEventId = log switch
            {
                AnalyticsLogEntry ale => ale.EventName,
                EngineeringLogEntry ele => ele.EventId,
                _ => null,
            };

            bugsnag.LeaveBreadcrumb(eventNameEventId, log.Properties);
        }
        catch (Exception e)
        {
            // Exceptions end here and go only to the console, so a breadcrumb failure never
            // propagates out of Handle.
            Console.WriteLine(e);
        }
    }
}
