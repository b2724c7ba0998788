/*
 * Converts an ApiClientResult from the shared API client into this library's result types.
 * ToDebtSnowballResult keeps only success, status code and reason phrase, while
 * ToDebtSnowballResultAsync also deserializes the JSON body of a successful response into T. With
 * no raw response the code is -1 and the information is the exception text; body problems give -10
 * (missing body) or -11 (bad JSON), so negative codes mark failures found on the client side
 * rather than HTTP statuses.
 */
using Newtonsoft.Json;
using Lorrivik.Common.ApiClient.Core;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace Elsavan.FinancialWellness.DebtSnowball.Client
{
    internal static class ApiClientResultExtensions
    {
        public static DebtSnowballResult ToDebtSnowballResult(this ApiClientResult apiResult) {
            if (apiResult.RawResponse == null) {
                return new DebtSnowballResult(false, -1, FormatException(apiResult.Exception));
            }

            return new DebtSnowballResult(
                apiResult.Succeeded,
                (int)apiResult.RawResponse.StatusCode,
                apiResult.RawResponse.ReasonPhrase);
        }

        /// <summary>
        /// Successful results are deserialized first; the two catches turn a missing body or
        /// malformed JSON into a failed result instead of letting the exception reach the caller.
        /// </summary>
        public static async Task<DebtSnowballResult<T>> ToDebtSnowballResultAsync<T>(this ApiClientResult apiResult) {
            if (apiResult.Succeeded) {
                try {
                    var deserializedContent = await DeserializeResponseBodyAsync<T>(apiResult.RawResponse);

                    return new DebtSnowballResult<T>(
                        true,
                        (int) apiResult.RawResponse.StatusCode,
                        apiResult.RawResponse.ReasonPhrase,
                        deserializedContent);
                }
                catch (InvalidOperationException ex) {
                    return new DebtSnowballResult<T>(
                        false,
                        -10,
                        ex.Message);
                }
                catch (JsonException ex) {
                    return new DebtSnowballResult<T>(
                        false,
                        -11,
                        ex.Message);
                }
            }

            if (apiResult.RawResponse == null) {
                return new DebtSnowballResult<T>(false, -1, FormatException(apiResult.Exception));
            }

            return new DebtSnowballResult<T>(
                apiResult.Succeeded,
                (int)apiResult.RawResponse.StatusCode,
                apiResult.RawResponse.ReasonPhrase);
        }

        /// <summary>
        /// Produces text such as "HttpRequestException: message", or a fixed fallback when no
        /// exception was recorded.
        /// </summary>
        private static string FormatException(Exception ex) {
            if (ex == null) {
                return "Unknown error";
            }

            return $"{ex.GetType().Name}: {ex.Message}";
        }

        private static async Task<T> DeserializeResponseBodyAsync<T>(HttpResponseMessage response) {
            // A null content or a declared length of zero counts as missing; an unknown length
            // still goes on to be read and parsed.
            if (response.Content == null || response.Content.Headers.ContentLength == 0) {
                throw new InvalidOperationException("Response body is missing");
            }

            return JsonConvert.DeserializeObject<T>(await response.Content.ReadAsStringAsync());
        }
    }
}
