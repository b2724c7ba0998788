/*
 * Wraps the outcome of ApiClient.SendAsync: either a response or a caught exception. Succeeded is
 * true only for a success status code.
 */
using System;
using System.Net.Http;

namespace Lorrivik.Common.ApiClient.Core
{
    public class ApiClientResult
    {
        public ApiClientResult(HttpResponseMessage response)
        {
            this.Succeeded = response.IsSuccessStatusCode;
            this.RawResponse = response;
        }

        public ApiClientResult(Exception ex)
        {
            this.Succeeded = false;
            this.Exception = ex;
        }

        public bool Succeeded { get; }

        /// <summary>
        /// Null when the result holds an exception.
        /// </summary>
        public HttpResponseMessage RawResponse { get; }

        public Exception Exception { get; }
    }
}
