/*
 * Maps an ApiClientResult to a UserServiceResult. A successful result has its body deserialized
 * into a UserInfoContract. A failed one keeps the HTTP status and reason phrase, or gets -1 plus
 * the exception text when no response exists. Exceptions from reading or parsing the body are
 * caught and become negative result codes.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Lorrivik.Common.ApiClient.Core;
using Lorrivik.SelsaRa.User.Client.Contract;
using Newtonsoft.Json;

namespace Lorrivik.SelsaRa.User.Client
{
    public static class UserClientResultExtension
    {
        public static Task<UserServiceResult> ToResultAsync(this ApiClientResult result)
        {
            // Failures need no I/O, so they are wrapped in an already completed task.
            return result.Succeeded
                ? BuildSuccessResultAsync(result)
                : Task.FromResult(ToErrorResult(result));
        }

        private static UserServiceResult ToErrorResult(this ApiClientResult result)
        {
            // No raw response means the request itself failed, so there is no HTTP status to
            // report.
            if (result.RawResponse == null)
            {
                return UserServiceResult.Failure(
                    UserServiceResultCodes.UnexpectedRequestFailure,
                    result.Exception);
            }

            // For example, a 404 response yields IsSuccessful false, StatusCode 404 and the reason
            // phrase as Error.
            return new UserServiceResult(
                false,
                (int)result.RawResponse!.StatusCode,
                result.RawResponse.ReasonPhrase);
        }

        private static async Task<UserServiceResult> BuildSuccessResultAsync(ApiClientResult result)
        {
            try
            {
                var resultBody = await DeserializeResponseBodyAsync(result.RawResponse!);
                return new UserServiceResult((int)result.RawResponse!.StatusCode, resultBody);
            }
            catch (InvalidOperationException ex)
            {
                return UserServiceResult.Failure(UserServiceResultCodes.MissingResponseBody, ex.Message);
            }
            catch (JsonException ex)
            {
                return new UserServiceResult(false, UserServiceResultCodes.MalformedResponseBody, ex.Message);
            }
            catch (Exception ex)
            {
                return new UserServiceResult(false, UserServiceResultCodes.UnexpectedRequestFailure, ex.Message);
            }
        }

        private static async Task<UserInfoContract> DeserializeResponseBodyAsync(HttpResponseMessage response)
        {
            // Only an explicit Content-Length of 0 is rejected. A null length passes and the body
            // is read.
            if (response.Content == null || response.Content.Headers.ContentLength == 0)
            {
                throw new InvalidOperationException("Response body is missing");
            }

            var rawContent = await response.Content.ReadAsStringAsync();
            return JsonConvert.DeserializeObject<UserInfoContract>(rawContent)!;
        }
    }
}
