/*
 * Turns a raw ApiClientResult into a UserPreferenceServiceResult<T>. When the call succeeded, the
 * body is read as a string and deserialized with Newtonsoft.Json; an empty body or bad JSON
 * becomes a failure with a negative code from UserPreferenceServiceResultCodes. When the call
 * failed, the result keeps the HTTP status and reason phrase if a response exists, and otherwise
 * uses -1 with the exception text.
 */
using Newtonsoft.Json;
using Lorrivik.Common.ApiClient.Core;

namespace Lorrivik.UserPreferenceService.Client.Common;

public static class UserPreferenceServiceApiClientResultExtensions
{
    public static Task<UserPreferenceServiceResult<T>> ToResultAsync<T>(this ApiClientResult result) where T : class
    {
        if (result.Succeeded)
        {
            return BuildSuccessResultAsync<T>(result);
        }

        // Without a response there is no status to report, so the result carries -1 and the
        // exception text instead.
        return Task.FromResult(result.RawResponse == null
            ? UserPreferenceServiceResult<T>.Failure(UserPreferenceServiceResultCodes.UnexpectedRequestFailure, result.Exception)
            : new UserPreferenceServiceResult<T>(
                false,
                (int)result.RawResponse.StatusCode,
                result.RawResponse.ReasonPhrase));
    }

    private static async Task<UserPreferenceServiceResult<T>> BuildSuccessResultAsync<T>(ApiClientResult result)
        where T : class
    {
        try
        {
            var body = await DeserializeResponseBodyAsync<T>(result.RawResponse!);
            return new UserPreferenceServiceResult<T>((int)result.RawResponse!.StatusCode, body);
        }
        catch (InvalidOperationException ex)
        {
            return UserPreferenceServiceResult<T>.Failure(UserPreferenceServiceResultCodes.MissingResponseBody, ex.Message);
        }
        catch (JsonException ex)
        {
            return new UserPreferenceServiceResult<T>(false, UserPreferenceServiceResultCodes.MalformedResponseBody, ex.Message);
        }
    }

    private static async Task<T> DeserializeResponseBodyAsync<T>(HttpResponseMessage response)
        where T : class
    {
        // A null ContentLength (length unknown) is not treated as missing; only an explicit length
        // of 0 is.
        if (response.Content == null || response.Content.Headers.ContentLength == 0)
        {
            throw new InvalidOperationException("Response body is missing");
        }
        
        return JsonConvert.DeserializeObject<T>(await response.Content.ReadAsStringAsync())!;
    }
}
