using System;
using System.Net.Http.Headers;

namespace Lorrivik.Common.ApiClient.Core
{
    /// <summary>
    /// An <see cref="IHeaderBuilder"/> implementation for <see cref="HttpRequestHeaders"/>.
    /// </summary>
    internal sealed class HttpRequestHeadersWrapper : IHeaderBuilder
    {
        /// <summary>
        /// Wraps the client's DefaultRequestHeaders, so anything added applies to every request
        /// from that client.
        /// </summary>
        private readonly HttpRequestHeaders headers;

        /// <summary>
        /// Creates an instance of <see cref="HttpRequestHeadersWrapper"/>.
        /// </summary>
        /// <param name="headers">The <see cref="HttpRequestHeaders"/> instance.</param>
        public HttpRequestHeadersWrapper(HttpRequestHeaders headers)
        {
            this.headers = headers ?? throw new ArgumentNullException(nameof(headers));
        }

        /// <summary>
        /// Adds a custom header.
        /// </summary>
        /// <param name="name">The header name.</param>
        /// <param name="value">The header value.</param>
        /// <returns>The header builder instance.</returns>
        public IHeaderBuilder AddHeader(string name, string value)
        {
            // The result is ignored. A header that request headers reject, such as a content
            // header, is dropped without any error.
            this.headers.TryAddWithoutValidation(name, value);
            return this;
        }
    }
}
