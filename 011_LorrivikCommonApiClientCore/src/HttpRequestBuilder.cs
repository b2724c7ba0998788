using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using Microsoft.CorrelationVector;
using Newtonsoft.Json;

namespace Lorrivik.Common.ApiClient.Core
{
    /// <summary>
    /// Provides a fluid builder pattern implementation for configuring and constructing <see cref="HttpRequestMessage"/> instances.
    /// </summary>
    public sealed class HttpRequestBuilder : IDisposable
    {
        #region Static Declarations

        /// <summary>
        /// Shared so that AddRequestContent can compare against it. A PATCH made elsewhere is
        /// matched through HttpMethod equality.
        /// </summary>
        private static readonly HttpMethod PatchHttpMethod = new HttpMethod("PATCH");

        #endregion

        #region Instance Declarations

        /// <summary>
        /// Returned by Build and also disposed by this builder, so the caller must not use the
        /// request after the builder is disposed.
        /// </summary>
        private readonly HttpRequestMessage request;
        /// <summary>
        /// Parameter names ignore case, so setting "Id" then "id" keeps one entry with the last
        /// value.
        /// </summary>
        private readonly Dictionary<string, string> queryParameters;
        /// <summary>
        /// Headers are buffered here and only copied onto the request in Build.
        /// </summary>
        private readonly Dictionary<string, List<string>> headers;
        private string uri;

        #endregion

        private HttpRequestBuilder(HttpMethod method)
        {
            this.request = new HttpRequestMessage { Method = method };
            this.queryParameters = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            this.headers = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Creates and builds an HTTP GET request.
        /// </summary>
        /// <returns>The built HTTP GET request.</returns>
        public static HttpRequestBuilder BuildGetRequest()
        {
            return new HttpRequestBuilder(HttpMethod.Get);
        }

        /// <summary>
        /// Creates and builds an HTTP PUT request.
        /// </summary>
        /// <returns>The built HTTP PUT request.</returns>
        public static HttpRequestBuilder BuildPutRequest()
        {
            return new HttpRequestBuilder(HttpMethod.Put);
        }

        /// <summary>
        /// Creates and builds an HTTP POST request.
        /// </summary>
        /// <returns>The built HTTP POST request.</returns>
        public static HttpRequestBuilder BuildPostRequest()
        {
            return new HttpRequestBuilder(HttpMethod.Post);
        }

        /// <summary>
        /// Creates and builds an HTTP DELETE request.
        /// </summary>
        /// <returns>The built HTTP DELETE request.</returns>
        public static HttpRequestBuilder BuildDeleteRequest()
        {
            return new HttpRequestBuilder(HttpMethod.Delete);
        }

        /// <summary>
        /// Creates and builds an HTTP HEAD request.
        /// </summary>
        /// <returns>The built HTTP HEAD request.</returns>
        public static HttpRequestBuilder BuildHeadRequest()
        {
            return new HttpRequestBuilder(HttpMethod.Head);
        }

        /// <summary>
        /// Creates and builds an HTTP PATCH request.
        /// </summary>
        /// <returns>The built HTTP PATCH request.</returns>
        public static HttpRequestBuilder BuildPatchRequest()
        {
            return new HttpRequestBuilder(PatchHttpMethod);
        }

        /// <summary>
        /// Sets the request URI for the <see cref="HttpRequestMessage"/> instance.
        /// </summary>
        /// <param name="requestUri">The URI to send the request.</param>
        /// <returns>The current <see cref="HttpRequestBuilder"/> instance.</returns>
        public HttpRequestBuilder WithUri(string requestUri)
        {
            if (string.IsNullOrEmpty(requestUri))
            {
                throw new ArgumentException("Invalid request URI");
            }

            this.uri = requestUri;
            return this;
        }

        /// <summary>
        /// Sets the request URI for the <see cref="HttpRequestMessage"/> instance.
        /// </summary>
        /// <param name="requestUri">The URI to send the request.</param>
        /// <returns>The current <see cref="HttpRequestBuilder"/> instance.</returns>
        public HttpRequestBuilder WithUri(Uri requestUri)
        {
            // Stored as an absolute string, which bypasses the empty check done in the string
            // overload.
            uri = requestUri?.AbsoluteUri ?? throw new ArgumentNullException(nameof(requestUri));
            return this;
        }

        /// <summary>
        /// Adds a header to the current request using the specified name and value.
        /// </summary>
        /// <param name="headerName">The name of the header.</param>
        /// <param name="headerValues">The values to add in the header.</param>
        /// <returns>The current <see cref="HttpRequestBuilder"/> instance.</returns>
        public HttpRequestBuilder WithHeader(string headerName, params string[] headerValues)
        {
            if (string.IsNullOrEmpty(headerName))
            {
                throw new ArgumentException("Invalid header name.");
            }

            // If every value is null or empty, the header is removed. Otherwise all values are
            // kept, including empty ones among them.
            if (headerValues?.Where(v => !string.IsNullOrEmpty(v))?.Any() == true)
            {
                // This replaces any earlier values for the same name instead of appending to them.
                this.headers[headerName] = headerValues.ToList();
            }
            else
            {
                this.headers.Remove(headerName);
            }

            return this;
        }

        /// <summary>
        /// Sets the correlation vector to be used when sending the current request.
        /// </summary>
        /// <param name="cV"><see cref="CorrelationVector"/> instance to set in the current request. If null, a new correlation vector will be generated.</param>
        /// <returns>The current <see cref="HttpRequestBuilder"/> instance.</returns>
        public HttpRequestBuilder WithCorrelationVector(CorrelationVector cV = null)
        {
            // Written directly to the request instead of the buffered headers. That way a later
            // WithHeader("MS-CV") applied in Build is added alongside it.
            request.Headers.Remove("MS-CV");
            // A supplied vector is incremented, so the caller's instance changes. A null vector
            // starts a new one.
            request.Headers.TryAddWithoutValidation("MS-CV", cV?.Increment() ?? (new CorrelationVector()).Value);
            return this;
        }

        /// <summary>
        /// Adds a Bearer token to the request.
        /// </summary>
        /// <param name="bearerToken">The Bearer token to include in the request.</param>
        /// <returns>The current <see cref="HttpRequestBuilder"/> instance.</returns>
        public HttpRequestBuilder WithBearerToken(string bearerToken)
        {
            // A null or empty token still produces "Bearer " and a header.
            return this.WithHeader("Authorization", $"Bearer {bearerToken}");
        }

        /// <summary>
        /// Adds a parameter to the current query string using the specified name and value.
        /// </summary>
        /// <param name="paramName">The name of the parameter.</param>
        /// <param name="paramValue">The value of the parameter.</param>
        /// <returns>The current <see cref="HttpRequestBuilder"/> instance.</returns>
        public HttpRequestBuilder WithParameter(string paramName, string paramValue)
        {
            if (string.IsNullOrEmpty(paramName))
            {
                throw new ArgumentNullException(nameof(paramName));
            }

            // The value is URL-encoded when the URI is built, and a null value is emitted as "name=".
            this.queryParameters[paramName] = paramValue;
            return this;
        }

        /// <summary>
        /// Sets the text content for an HTTP POST or PUT request.
        /// </summary>
        /// <param name="content">The string value to add to the request content.</param>
        /// <returns>The current <see cref="HttpRequestBuilder"/> instance.</returns>
        public HttpRequestBuilder WithTextContent(string content)
        {
            // Replaces any earlier content. Only POST, PUT and PATCH are accepted.
            AddRequestContent(new StringContent(content, Encoding.UTF8, "text/plain"));
            return this;
        }

        /// <summary>
        /// Sets the JSON content for an HTTP POST or PUT request.
        /// </summary>
        /// <param name="content">The object to serialize to JSON and add to the request content.</param>
        /// <returns>The current <see cref="HttpRequestBuilder"/> instance.</returns>
        public HttpRequestBuilder WithJsonContent(object content)
        {
            // A null object is sent as "{}" and not as the JSON null.
            return this.WithJsonStringContent(content != null ? JsonConvert.SerializeObject(content) : "{}");
        }

        /// <summary>
        /// Sets the JSON content for an HTTP POST or PUT request using the specified <see cref="string"/>.
        /// </summary>
        /// <param name="content">The JSON formatted string to add to the request content.</param>
        /// <returns>The current <see cref="HttpRequestBuilder"/> instance.</returns>
        public HttpRequestBuilder WithJsonStringContent(string content)
        {
            AddRequestContent(new StringContent(content, Encoding.UTF8, "application/json"));
            return this;
        }

        /// <summary>
        /// Sets the form content for an HTTP POST or PUT request.
        /// </summary>
        /// <param name="fields">The array of key/value pairs to add to the request content.</param>
        /// <returns>The current <see cref="HttpRequestBuilder"/> instance.</returns>
        public HttpRequestBuilder WithFormContent(params KeyValuePair<string, string>[] fields)
        {
            if (fields == null || fields.Length == 0)
            {
                throw new ArgumentException("Invalid form data. At least one key/value pair must be added to the form content.");
            }

            AddRequestContent(new FormUrlEncodedContent(fields));
            return this;
        }

        /// <summary>
        /// Builds the <see cref="HttpRequestMessage"/> instance for the current request.
        /// </summary>
        /// <returns>The constructed <see cref="HttpRequestMessage"/> instance.</returns>
        public HttpRequestMessage Build()
        {
            // Building again re-applies the URI and tries to add headers a second time.
            this.request.RequestUri = this.BuildUri();

            foreach (var header in this.headers)
            {
                // Content headers such as Content-Type are rejected by request headers. They fall
                // through and are set on the content instead.
                if (!request.Headers.TryAddWithoutValidation(header.Key, header.Value))
                {
                    // With no content yet, an empty body is created just to carry the header.
                    // Methods without a body then end up with content.
                    request.Content ??= new StringContent(String.Empty);
                    // Ok, this is a content header, apply it to request content
                    request.Content.Headers.Remove(header.Key);
                    request.Content.Headers.TryAddWithoutValidation(header.Key, header.Value);
                }
            }

            return this.request;
        }

        #region IDisposable Implementation

        private bool disposedValue = false;

        /// <summary>
        /// The flag makes repeated Dispose calls harmless.
        /// </summary>
        void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    this.request.Dispose();
                }

                disposedValue = true;
            }
        }

        /// <summary>
        /// Disposes resources by disposing the underlying <see cref="HttpRequestMessage"/> instance.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        private void AddRequestContent(HttpContent content)
        {
            // GET, HEAD and DELETE cannot carry a body through this builder.
            if (request.Method != HttpMethod.Post && request.Method != HttpMethod.Put && request.Method != PatchHttpMethod)
            {
                throw new InvalidOperationException($"You can't add content to a '{request.Method}' request.");
            }

            request.Content = content ?? throw new ArgumentNullException(nameof(content));
        }

        private Uri BuildUri()
        {
            // Joined in dictionary order with values URL-encoded. For example, a=1 and b=x y gives
            // "?a=1&b=x%20y".
            var queryString = String.Join("&", queryParameters.Select(qp => qp.Key + "=" + Uri.EscapeDataString(qp.Value ?? string.Empty)));

            // If WithUri was never called, uri is null, so only the query string remains.
            return new Uri(uri + (queryString.Length > 0 ? "?" + queryString : string.Empty), UriKind.RelativeOrAbsolute);
        }
    }
}
