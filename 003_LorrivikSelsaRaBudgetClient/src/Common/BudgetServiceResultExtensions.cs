/*
 * Turns ApiClientResult outcomes into BudgetServiceResult values, either untyped for calls whose
 * body is ignored or typed with a payload read from the JSON response body. Failures that have an
 * HTTP response keep its status code and reason phrase. Failures without one get code -1 and the
 * captured exception. On the typed success path, errors raised while reading the body become
 * negative codes instead of exceptions: -10 for InvalidOperationException, -11 for JsonException
 * and -1 for anything else.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Lorrivik.Common.ApiClient.Core;
using Lorrivik.SelsaRa.Budget.Client.JsonConverters;

namespace Lorrivik.SelsaRa.Budget.Client.Common;

public static class BudgetServiceResultExtensions
{
    /// <summary>
    /// Converts an `ApiClientResult` into a `BudgetServiceResult` object.
    /// </summary>
    public static BudgetServiceResult ToResult(this ApiClientResult result)
    {
        // A successful result is assumed to carry a response (note the ! operator). The body is
        // never read here, so the message is the fixed text "no body".
        if (result.Succeeded)
        {
            return new BudgetServiceResult(
                true,
                (int) result.RawResponse!.StatusCode,
                "no body"
            );
        }

        // Having no response means the call never got an HTTP reply, for example when the
        // transport threw. The status code is then -1 and the exception is passed on.
        return result.RawResponse == null
            ? BudgetServiceResult.Failure(-1, result.Exception)
            : new BudgetServiceResult(
                false,
                (int) result.RawResponse.StatusCode,
                result.RawResponse.ReasonPhrase
            );
    }

    /// <summary>
    /// Converts an `ApiClientResult` into a `BudgetServiceResult&lt;T&gt;` object.
    /// </summary>
    public static Task<BudgetServiceResult<T>> ToResultAsync<T>(
        this ApiClientResult result
    ) where T : class
    {
        // Failures complete at once through Task.FromResult. Only a success awaits the body read.
        return !result.Succeeded
            ? Task.FromResult(ToErrorResult<T>(result))
            : BuildSuccessResultAsync<T>(result);
    }

    /// <summary>
    /// Converts an `ApiClientResult` into a `BudgetServiceResult&lt;T&gt;` object.
    /// </summary>
    public static BudgetServiceResult<T> ToErrorResult<T>(this ApiClientResult result) where T : class
    {
        // Uses the same mapping as ToResult's failure branch, but builds the typed result, so
        // callers can produce a typed error directly.
        return result.RawResponse == null
            ? BudgetServiceResult<T>.Failure(-1, result.Exception)
            : new BudgetServiceResult<T>(
                false,
                (int) result.RawResponse.StatusCode,
                result.RawResponse.ReasonPhrase
            );
    }

    /// <summary>
    /// Converts an `ApiClientResult` into a `BudgetServiceResult&lt;T&gt;` object,
    /// deserializing the raw response body and returning a valid result.
    /// </summary>
    private static async Task<BudgetServiceResult<T>> BuildSuccessResultAsync<T>(ApiClientResult result)
        where T : class
    {
        try
        {
            var payload = await DeserializeResponseBodyAsync<T>(result.RawResponse!);
            return new BudgetServiceResult<T>(
                (int) result.RawResponse!.StatusCode,
                payload
            );
        }
        catch (InvalidOperationException e)
        {
            // InvalidOperationException and JsonException are caught before the general Exception,
            // so each keeps its own code. A body rejected by DeserializeResponseBodyAsync ends up
            // here with -10.
            return BudgetServiceResult<T>.Failure(-10, e.Message);
        }
        catch (JsonException e)
        {
            return new BudgetServiceResult<T>(false, -11, e.Message);
        }
        catch (Exception e)
        {
            return new BudgetServiceResult<T>(false, -1, e.Message);
        }
    }

    /// <summary>
    /// Deserializes a JSON response body string into an object using
    /// `JsonConvert`.
    /// </summary>
    /// <exception cref="InvalidOperationException"></exception>
    private static async Task<T> DeserializeResponseBodyAsync<T>(
        HttpResponseMessage response
    ) where T : class
    {
        // Only a missing Content or an explicit length of 0 is rejected. A null ContentLength,
        // meaning the length is unknown, passes and the body is still read.
        if (response.Content == null || response.Content.Headers.ContentLength == 0)
        {
            throw new InvalidOperationException("Response body is missing");
        }

        var responseBody = await response.Content.ReadAsStringAsync();
        // JsonPathConverter takes part in the mapping. The ! only silences the nullable warning,
        // so a body holding the JSON literal null still yields a null payload.
        return JsonConvert.DeserializeObject<T>(
            responseBody,
            new JsonPathConverter()
        )!;
    }
}
