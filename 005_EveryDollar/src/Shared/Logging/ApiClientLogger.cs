/*
 * Turns the API client's request lifecycle callbacks into structured log events. A request being
 * sent logs one informational event. A finished request logs one completion event, as
 * informational on success or as an error on failure. Each retry logs a warning. Every event is
 * written with the context's Cv value.
 */
using EveryDollar.Events;
using Lorrivik.Common.ApiClient.Core;
using Lorrivik.Logging.Core;

namespace EveryDollar.Shared.Logging;

class ApiClientLogger : IApiClientLogger
{
    public void SendRequest(LogRequestContext ctx)
    {
        new SendApiRequest
        {
            Method = ctx.Method,
            Uri = ctx.Uri.ToString()
        }.LogInformational(ctx.Cv);
    }

    public void RequestComplete(LogResponseContext ctx)
    {
        var requestComplete = new ApiRequestComplete()
        {
            Method = ctx.Method,
            Uri = ctx.Uri.ToString(),
            Succeeded = ctx.Succeeded,
            StatusCode = ctx.StatusCode,
            LatencyMs = ctx.LatencyMs
        };

        if (ctx.Succeeded)
        {
            requestComplete.LogInformational(ctx.Cv);
        }
        else
        {
            // The exception text is attached only when an exception exists, so a failed status
            // code without one leaves Error null.
            requestComplete.Error = ctx.Exception?.ToString();
            requestComplete.LogError(ctx.Cv);
        }
    }

    public void RetryRequest(LogRetryContext ctx)
    {
        new RetryApiRequest()
        {
            Method = ctx.Method,
            Uri = ctx.Uri.ToString(),
            StatusCode = ctx.StatusCode,
            Tries = ctx.Tries,
            RetryDelay = ctx.RetryDelay.ToString("g")
        }.LogWarning(ctx.Cv);
    }
}
