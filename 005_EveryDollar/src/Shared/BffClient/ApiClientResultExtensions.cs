using EveryDollar.Shared.BffClient;
using Lorrivik.Common.ApiClient.Core;
using Newtonsoft.Json;
using System;

namespace EveryDollar.Shared.BffClient
{
    /// <summary>
    /// Maps raw API client results to BffClientResult values; negative status codes mark failures
    /// that have no HTTP status.
    /// </summary>
    public static class ApiClientResultExtensions
    {
        /// <summary>
        /// A success carries only the status code and the placeholder "no body"; the body is never
        /// read.
        /// </summary>
        public static BffClientResult ToResult( this ApiClientResult result )
        {
            if ( result.Succeeded )
            {
                // Build success result with status code only (no result content)
                return new BffClientResult(true, (int)result.RawResponse!.StatusCode, "no body");
            }

            // Build failure result with status code and error message
            // Handle null RawResponse (e.g., SSL/network errors occur before response is created)
            if ( result.RawResponse == null )
            {
                // Use -1 to indicate a network/SSL error that prevented the request
                return BffClientResult.Failure( -1, result.Exception! );
            }

            // Failure with a response uses the HTTP status and its reason phrase as the error
            // text.
            return BffClientResult.Failure( ( int )result.RawResponse.StatusCode!, result.RawResponse.ReasonPhrase! );
        }

        /// <summary>
        /// Failures never touch the body; successes deserialize it into T.
        /// </summary>
        public static async Task<BffClientResult<T>> ToResultAsync<T>( this ApiClientResult result, CancellationToken cancellationToken )
            where T : class
        {
            if ( !result.Succeeded )
            {
                return ToErrorResult<T>(result);
            }

            return await BuildSuccessResultAsync<T>(result, cancellationToken);
        }

        public static BffClientResult<T> ToErrorResult<T>( this ApiClientResult result ) where T : class
        {
            // Handle null RawResponse (e.g., SSL/network errors occur before response is created)
            if ( result.RawResponse == null )
            {
                // Use -1 to indicate a network/SSL error that prevented the request
                return BffClientResult<T>.Failure( -1, result.Exception! );
            }

            return new BffClientResult<T>( false, ( int )result.RawResponse.StatusCode!, result.RawResponse.ReasonPhrase! );
        }

        /// <summary>
        /// Converts body problems into failure results instead of throwing: -10 for a missing body,
        /// -11 for invalid JSON, -1 for any other error during the read.
        /// </summary>
        private static async Task<BffClientResult<T>> BuildSuccessResultAsync<T>( ApiClientResult result, CancellationToken cancellationToken )
            where T : class
        {
            try
            {
                T content = await DeserializeResponseBodyAsync<T>(result.RawResponse!, cancellationToken);
                return new BffClientResult<T>(( int )result.RawResponse!.StatusCode!, content);
            }
            catch (InvalidOperationException ex)
            {
                // Missing response body - report as failure (-10 = missing content)
                return BffClientResult<T>.Failure(-10, ex.Message);
            }
            catch ( JsonException ex )
            {
                // JSON deserialization failed - report specific failure (-11 = invalid JSON)
                return new BffClientResult<T>( false, -11, ex.Message );
            }
            catch ( Exception ex )
            {
                // Other unexpected errors (network issues, timeouts during read, etc.)
                return new BffClientResult<T>( false, -1, ex.Message );
            }
        }

        /// <summary>
        /// A missing Content-Length header (null) still counts as a body, so chunked responses are
        /// read. A body of "null" deserializes to a null T despite the non-null return type.
        /// </summary>
        private static async ValueTask<T> DeserializeResponseBodyAsync<T>( HttpResponseMessage response, CancellationToken cancellationToken )
            where T : class
        {
            if ( response.Content is not null && response.Content.Headers.ContentLength != 0 )
            {
                string responseBody = await response.Content.ReadAsStringAsync(cancellationToken);
                return JsonConvert.DeserializeObject<T>( responseBody )!;
            }

            // This exception type is what BuildSuccessResultAsync maps to -10.
            throw new InvalidOperationException( "Response body is missing" );
        }
    }
}
