/*
 * Turns an ApiClientResult into BffServiceResult values that callers read instead of raw HTTP
 * responses. A failure with no response becomes UnexpectedRequestFailure carrying the exception. A
 * failure with a response keeps its status code and reason phrase. On success, the generic path
 * reads the body as JSON through JsonPathConverter. It maps a missing body, bad JSON or any other
 * exception to a negative code from BffServiceResultCodes.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Lorrivik.Common.ApiClient.Core;
using Lorrivik.SelsaRa.MobileBff.Client.JsonConverters;

namespace Lorrivik.SelsaRa.MobileBff.Client.Common;

public static class ApiClientResultExtensions
{
    public static BffServiceResult ToResult(this ApiClientResult result)
    {
        if (result.Succeeded)
        {
            // A success carries the status code and the fixed message "no body"; the content is
            // never read.
            return new BffServiceResult(true, (int)result.RawResponse.StatusCode, "no body");
        }

        if (result.RawResponse == null)
        {
            return BffServiceResult.Failure(BffServiceResultCodes.UnexpectedRequestFailure, result.Exception);
        }

        return new BffServiceResult(false, (int)result.RawResponse.StatusCode, result.RawResponse.ReasonPhrase);
    }

    /// <summary>
    /// Failures are wrapped in an already completed task; only a success awaits the body.
    /// </summary>
    public static Task<BffServiceResult<T>> ToResultAsync<T>(this ApiClientResult result) where T : class
    {
        if (!result.Succeeded)
        {
            return Task.FromResult(result.ToErrorResult<T>());
        }

        return BuildSuccessResultAsync<T>(result);
    }

    public static BffServiceResult<T> ToErrorResult<T>(this ApiClientResult result) where T : class
    {
        if (result.RawResponse == null)
        {
            return BffServiceResult<T>.Failure(BffServiceResultCodes.UnexpectedRequestFailure, result.Exception);
        }

        return new BffServiceResult<T>(false, (int)result.RawResponse.StatusCode, result.RawResponse.ReasonPhrase);
    }

    /// <summary>
    /// Catch order matters: InvalidOperationException (thrown by DeserializeResponseBodyAsync for a
    /// missing body) gives -10, JsonException gives -11, and anything else gives -1, each with the
    /// exception message.
    /// </summary>
    private static async Task<BffServiceResult<T>> BuildSuccessResultAsync<T>(ApiClientResult result) where T : class
    {
        try
        {
            var body = await DeserializeResponseBodyAsync<T>(result.RawResponse);
            return new BffServiceResult<T>((int)result.RawResponse.StatusCode, body);
        }
        catch (InvalidOperationException ex)
        {
            return BffServiceResult<T>.Failure(BffServiceResultCodes.MissingResponseBody, ex.Message);
        }
        catch (JsonException ex)
        {
            return new BffServiceResult<T>(false, BffServiceResultCodes.MalformedResponseBody, ex.Message);
        }
        catch (Exception ex)
        {
            return new BffServiceResult<T>(false, BffServiceResultCodes.UnexpectedRequestFailure, ex.Message);
        }
    }

    private static async Task<T> DeserializeResponseBodyAsync<T>(HttpResponseMessage response) where T : class
    {
        // A declared Content-Length of zero counts as missing, but an unknown (null) length passes
        // and is read.
        if (response.Content == null || response.Content.Headers.ContentLength == 0)
        {
            throw new InvalidOperationException("Response body is missing");
        }

        var json = await response.Content.ReadAsStringAsync();
        return JsonConvert.DeserializeObject<T>(json, new JsonPathConverter());
    }
}
