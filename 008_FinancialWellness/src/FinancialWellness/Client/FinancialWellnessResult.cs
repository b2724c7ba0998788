/*
 * Holds the outcome of the smartdollar lookup and converts an ApiClientResult into it. A failed
 * send becomes an unsuccessful result with the HTTP status and reason phrase. If no response
 * arrived, it gets the negative UnexpectedRequestFailure code and the exception text instead. A
 * successful send has its body deserialized into FinancialWellnessContract. A missing body,
 * malformed JSON or any other exception becomes an unsuccessful result with a negative code rather
 * than being thrown. Negative codes therefore mark failures raised in this client, apart from real
 * HTTP statuses.
 */
using FinancialWellness.Client.Contract;
using System;
using System.Net;
using System.Threading.Tasks;
using Lorrivik.Common.ApiClient.Core;

namespace FinancialWellness.Client
{
    public class FinancialWellnessResult
    {
        public bool IsSuccessful { get; }

        public int StatusCode { get; }

        public string Error { get; }

        /// <summary>
        /// Set only by the success constructor, so it is null on every failure result.
        /// </summary>
        public FinancialWellnessContract Data { get; }

        public FinancialWellnessResult(bool isSuccessful, int statusCode, string error = null)
        {
            IsSuccessful = isSuccessful;
            StatusCode = statusCode;
            Error = error;
        }

        /// <summary>
        /// IsSuccessful is forced to true here, yet Data can still be null if the body was the JSON
        /// literal null.
        /// </summary>
        public FinancialWellnessResult(int statusCode, FinancialWellnessContract data)
        {
            IsSuccessful = true;
            StatusCode = statusCode;
            Data = data;
        }

        public static FinancialWellnessResult Failure(HttpStatusCode statusCode, string error)
        {
            return new FinancialWellnessResult(false, (int)statusCode, error);
        }

        public static FinancialWellnessResult Failure(int statusCode, string error)
        {
            return new FinancialWellnessResult(false, statusCode, error);
        }

        public static FinancialWellnessResult Failure(int statusCode, Exception exception)
        {
            // A null exception leaves Error null.
            return new FinancialWellnessResult(false, statusCode, exception?.ToString());
        }
    }

    public class FinancialWellnessResultCodes
    {
        /// <summary>
        /// These codes are negative so they cannot collide with HTTP status codes, which are
        /// positive.
        /// </summary>
        public const int UnexpectedRequestFailure = -1;
        public const int MissingResponseBody = -10;
        public const int MalformedResponseBody = -11;
    }

    public static class FinancialWellnessResultExtension
    {
        public static Task<FinancialWellnessResult> ToResultAsync(this ApiClientResult result)
        {
            // The failure mapping is synchronous, so it is wrapped with Task.FromResult to match
            // the async success path.
            return result.Succeeded ? BuildSuccessResultAsync(result) : Task.FromResult(ToErrorResult(result));
        }

        private static FinancialWellnessResult ToErrorResult(this ApiClientResult result)
        {
            // Request failed without a response
            // IE: DNS resolution failed or other connection errors
            if (result.RawResponse == null)
            {
                return FinancialWellnessResult.Failure(FinancialWellnessResultCodes.UnexpectedRequestFailure, result.Exception);
            }

            // A response arrived but was not a success; for example, a 404 gives StatusCode 404
            // and the reason phrase as Error.
            return new FinancialWellnessResult(false, (int)result.RawResponse.StatusCode, result.RawResponse.ReasonPhrase);
        }

        private static async Task<FinancialWellnessResult> BuildSuccessResultAsync(ApiClientResult result)
        {
            try
            {
                var data = await DeserializeResponseBodyAsync(result.RawResponse);
                return new FinancialWellnessResult((int)result.RawResponse.StatusCode, data);
            }
            catch (InvalidOperationException invalidOperationException)
            {
                return FinancialWellnessResult.Failure(FinancialWellnessResultCodes.MissingResponseBody, invalidOperationException.Message);
            }
            catch (Newtonsoft.Json.JsonException jsonSerializationException)
            {
                return new FinancialWellnessResult(false, FinancialWellnessResultCodes.MalformedResponseBody, jsonSerializationException.Message);
            }
            catch (Exception unexpectedException)
            {
                return new FinancialWellnessResult(false, FinancialWellnessResultCodes.UnexpectedRequestFailure, unexpectedException.Message);
            }
        }

        private static async Task<FinancialWellnessContract> DeserializeResponseBodyAsync(System.Net.Http.HttpResponseMessage response)
        {
            // A null ContentLength, meaning the length is unknown, passes this check and the body
            // is read anyway; only an explicit zero length is treated as missing.
            if (response.Content == null || response.Content.Headers.ContentLength == 0)
            {
                throw new InvalidOperationException("Response body is missing");
            }

            return Newtonsoft.Json.JsonConvert.DeserializeObject<FinancialWellnessContract>(
                await response.Content.ReadAsStringAsync());
        }
    }
}
