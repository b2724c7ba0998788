using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Microsoft.CorrelationVector;

namespace Lorrivik.Common.ApiClient.Core
{
    /// <summary>
    /// Provides extension methods and other convenience functionality for <see cref="HttpRequestMessage"/> instances.
    /// </summary>
    public static class HttpRequestExtensions
    {
        /// <summary>
        /// Gets the correlation vector from an associated HTTP request.
        /// </summary>
        /// <param name="request">The HTTP request to use for retrieving the correlation vector header.</param>
        /// <returns>The <see cref="CorrelationVector"/> from the HTTP request.</returns>
        public static CorrelationVector GetCorrelationVectorHeader(this HttpRequestMessage request)
        {
            // Returns null when the header is missing or empty. Parse may still throw on a
            // malformed value.
            if (!request.Headers.TryGetValues("MS-CV", out var cvVals))
            {
                return null;
            }

            var cvStr = cvVals.FirstOrDefault();
            if (string.IsNullOrEmpty(cvStr))
            {
                return null;
            }

            // Only the first value is used if several were added.
            return CorrelationVector.Parse(cvStr);
        }

        /// <summary>
        /// Increments the correlation vector value in the current request.
        /// </summary>
        /// <param name="request">The HTTP request to use for retrieving the correlation vector header.</param>
        public static void IncrementCorrelationVectorHeader(this HttpRequestMessage request)
        {
            var cV = request.GetCorrelationVectorHeader();

            // Requests without a vector are left without one.
            if (cV == null)
            {
                return;
            }

            // This replaces the header with the incremented value instead of adding a second one.
            request.Headers.Remove("MS-CV");
            request.Headers.TryAddWithoutValidation("MS-CV", cV.Increment());
        }

        /// <summary>
        /// Attempts to read the body content of an HTTP request as an async operation, returning `null` if the body is not available.
        /// </summary>
        /// <param name="request">The current request to read.</param>
        /// <returns>A task containing the body of the request, or <code>null</code> if the body could not be read.</returns>
        internal static Task<string> SafeGetBodyAsync(this HttpRequestMessage request)
        {
            try
            {
                // The try only covers starting the read. A failure while the read is underway
                // surfaces when the task is awaited, not here.
                return request?.Content != null ? request.Content.ReadAsStringAsync() : Task.FromResult<string>(null);
            }
            catch (Exception)
            {
            }

            return Task.FromResult<string>(null);
        }

        /// <summary>
        /// Attempts to read the body content of an HTTP response as an async operation, returning `null` if the body is not available.
        /// </summary>
        /// <param name="response">The response whose content should be read.</param>
        /// <returns>A task containing the body of the response, or <code>null</code> if the body could not be read.</returns>
        internal static Task<string> SafeGetBodyAsync(this HttpResponseMessage response)
        {
            try
            {
                // Same rule as the request overload: faults during the read are not caught here.
                return response?.Content != null ? response.Content.ReadAsStringAsync() : Task.FromResult<string>(null);
            }
            catch (Exception)
            {
            }

            return Task.FromResult<string>(null);
        }
    }
}
