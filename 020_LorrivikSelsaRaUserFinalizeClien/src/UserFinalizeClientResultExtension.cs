/*
 * Turns the ApiClientResult from the HTTP pipeline into a UserFinalizeServiceResult<T>. A failed
 * call becomes a failure carrying the HTTP status and reason phrase, or code -1 when there is no
 * raw response. A successful call has its body read and deserialized with JsonPathConverter, and
 * deserialization exceptions are mapped to negative codes instead of escaping.
 */
namespace Lorrivik.SelsaRa.UserFinalize.Client
{
    using System;
    using System.Net.Http;
    using System.Threading.Tasks;
    using global::Newtonsoft.Json;
    using Lorrivik.Common.ApiClient.Core;
    using Lorrivik.SelsaRa.UserFinalize.Client;

    /// <summary>
    /// Extension methods for the <see cref="ApiClientResult"/> class to convert it to a <see cref="UserFinalizeServiceResult"/>.
    /// </summary>
    public static class UserFinalizeClientResultExtension
    {
        /// <summary>
        /// Convert the <see cref="ApiClientResult"/> to an <see cref="UserFinalizeServiceResult"/>.
        /// </summary>
        /// <param name="result">The HTTP response to convert.</param>
        /// <typeparam name="T">The type to convert the result to.</typeparam>
        /// <returns>returns an UserFinalizeServiceResult.</returns>
        public static Task<UserFinalizeServiceResult<T>> ToResultAsync<T>(this ApiClientResult result)
            where T : class
        {
            // The failure path builds its result synchronously and wraps it in a completed task,
            // so only the success path awaits the body read.
            if (!result.Succeeded)
            {
                return Task.FromResult(result.ToErrorResult<T>());
            }
            return BuildSuccessResultAsync<T>(result);
        }

        private static UserFinalizeServiceResult<T> ToErrorResult<T>(this ApiClientResult result)
            where T : class
        {
            // With no raw response there is no status to report, so code -1 is used and the
            // exception text becomes the error.
            if (result.RawResponse is null)
            {
                return UserFinalizeServiceResult<T>.Failure(UserFinalizeServiceResultCodes.UnexpectedRequestFailure, result.Exception);
            }

            // A reply of 401 Unauthorized becomes StatusCode 401 with Error "Unauthorized"; its
            // body is not read.
            return new UserFinalizeServiceResult<T>(
                false,
                (int)result.RawResponse.StatusCode,
                result.RawResponse.ReasonPhrase);
        }

        private static async Task<UserFinalizeServiceResult<T>> BuildSuccessResultAsync<T>(ApiClientResult result)
            where T : class
        {
            try
            {
                // Catch order matters. InvalidOperationException also covers a type
                // JsonPathConverter cannot create and maps to -10. JsonException covers
                // Newtonsoft's reader and serialization errors and maps to -11. Anything else
                // falls to -1.
                var body = await DeserializeResponseBodyAsync<T>(result.RawResponse!);
                return new UserFinalizeServiceResult<T>((int)result.RawResponse!.StatusCode, body);
            }
            catch (InvalidOperationException ex) // When Response body is missing
            {
                return UserFinalizeServiceResult<T>.Failure(UserFinalizeServiceResultCodes.MissingResponseBody, ex.Message);
            }
            catch (JsonException ex) // When Response body is corrupted
            {
                return new UserFinalizeServiceResult<T>(false, UserFinalizeServiceResultCodes.MalformedResponseBody, ex.Message);
            }
            catch (Exception ex)
            {
                return new UserFinalizeServiceResult<T>(false, UserFinalizeServiceResultCodes.UnexpectedRequestFailure, ex.Message);
            }
        }

        private static async Task<T> DeserializeResponseBodyAsync<T>(HttpResponseMessage response)
        {
            // Only an explicit Content-Length of 0 counts as a missing body; an unknown length, as
            // with chunked replies, goes on to parsing.
            if (response.Content == null || response.Content.Headers.ContentLength == 0)
            {
                throw new InvalidOperationException("Response body is missing");
            }

            var content = await response.Content.ReadAsStringAsync();
            // The converter is passed so that dotted JsonProperty names resolve as paths into
            // nested objects.
            return JsonConvert.DeserializeObject<T>(content, new JsonPathConverter())!;
        }
    }
}
