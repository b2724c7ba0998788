using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;

namespace Lorrivik.Common.ApiClient.Core
{
    /// <summary>
    /// Provides a fluid builder pattern implementation for configuring and constructing <see cref="HttpClient"/> instances.
    /// </summary>
    public sealed class HttpClientBuilder
    {
        #region Instance Declarations

        /// <summary>
        /// Kept in the order added, from the outermost handler to the innermost.
        /// </summary>
        private readonly List<DelegatingHandler> pipelineHandlers;
        private Action<IHeaderBuilder> defaultHeadersDelegate;
        private HttpMessageHandler messageHandler;
        private Uri uri;

        #endregion

        /// <summary>
        /// Creates an instance of <see cref="HttpClientBuilder"/>.
        /// </summary>
        public HttpClientBuilder()
        {
            this.pipelineHandlers = new List<DelegatingHandler>();
        }

        #region Builder Methods

        /// <summary>
        /// Sets the base URI for the <see cref="HttpClient"/>.
        /// </summary>
        /// <param name="baseUri">The base URI to use.</param>
        /// <returns>The current <see cref="HttpClientBuilder"/> instance.</returns>
        public HttpClientBuilder WithBaseUri(string baseUri)
        {
            // A trailing slash is appended so that relative request paths are joined under the
            // last segment instead of replacing it.
            if (string.IsNullOrEmpty(baseUri))
            {
                throw new ArgumentException("Invalid base URI. Please provide a valid string.");
            }

            // With RelativeOrAbsolute, a relative string is accepted here. HttpClient.BaseAddress
            // later requires an absolute URI.
            this.uri = new Uri(baseUri.EndsWith("/") ? baseUri : baseUri + "/", UriKind.RelativeOrAbsolute);
            return this;
        }

        public HttpClientBuilder WithBaseUri(Uri baseUri)
        {
            if (baseUri == null)
            {
                throw new ArgumentNullException(nameof(baseUri));
            }

            // Reads AbsoluteUri, so baseUri must be absolute, or this throws.
            this.uri = baseUri.AbsoluteUri.EndsWith("/") ? baseUri : new Uri(baseUri.AbsoluteUri + "/", UriKind.RelativeOrAbsolute);

            return this;
        }

        /// <summary>
        /// Sets the <see cref="HttpMessageHandler"/> to use as the end point of <see cref="HttpClient"/> pipeline.
        /// </summary>
        /// <param name="requestHandler">The <see cref="HttpMessageHandler"/> to use.</param>
        /// <returns>The current <see cref="HttpClientBuilder"/> instance.</returns>
        public HttpClientBuilder WithRequestHandler(HttpMessageHandler requestHandler)
        {
            // Null is allowed and falls back to the default HttpClientHandler in Build.
            messageHandler = requestHandler;
            return this;
        }

        /// <summary>
        /// Adds a <see cref="DelegatingHandler"/> to the <see cref="HttpClient"/> pipeline.
        /// </summary>
        /// <param name="handler">The <see cref="DelegatingHandler"/> to add to the pipeline.</param>
        /// <returns>The current <see cref="HttpClientBuilder"/> instance.</returns>
        /// <remarks>
        /// The handler will be added in the order specified when building the <see cref="HttpClient"/>. Any handlers added
        /// prior to calling this method will be closer to the start of the pipeline.
        /// </remarks>
        public HttpClientBuilder WithPipelineHandler(DelegatingHandler handler)
        {
            if (handler == null)
            {
                throw new ArgumentNullException(nameof(handler));
            }

            this.pipelineHandlers.Add(handler);

            return this;
        }

        /// <summary>
        /// Sets the default headers for an <see cref="HttpClient"/> to the specified values.
        /// </summary>
        /// <param name="addHeadersDelegate">A delegate useful for adding headers to an <see cref="HttpRequestHeaders"/> instance.</param>
        /// <returns>The current <see cref="HttpClientBuilder"/> instance.</returns>
        public HttpClientBuilder WithDefaultHeaders(Action<IHeaderBuilder> addHeadersDelegate)
        {
            // Delegates accumulate. Each call adds one more, and they run in order during Build.
            this.defaultHeadersDelegate += addHeadersDelegate;
            return this;
        }

        /// <summary>
        /// Builds a <see cref="HttpClient"/> instance.
        /// </summary>
        /// <returns>The built <see cref="HttpClient"/> instance.</returns>
        /// <remarks>
        /// If no <see cref="HttpMessageHandler"/> was added through the builder, <see cref="WithRequestHandler(HttpMessageHandler)"/>,
        /// a <see cref="HttpClientHandler"/> with automatic decompression enabled is used by default.
        /// </remarks>
        public HttpClient Build()
        {
            // A supplied handler is used as-is, so redirect and decompression settings come from
            // the caller in that case.
            var handler = messageHandler ?? new HttpClientHandler() { AllowAutoRedirect = true, AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate };
            HttpMessageHandler finalHttpHandler;

            if (this.pipelineHandlers.Count > 0)
            {
                var firstPipelineHandler = this.pipelineHandlers[0];
                var pipeline = firstPipelineHandler;

                // Chains each handler to the next one. Calling Build twice on the same handlers
                // would reassign InnerHandler, which a DelegatingHandler rejects once it has been
                // used.
                for (int i = 1; i < this.pipelineHandlers.Count; i++)
                {
                    pipeline.InnerHandler = this.pipelineHandlers[i];
                    pipeline = this.pipelineHandlers[i];
                }

                pipeline.InnerHandler = handler;

                finalHttpHandler = firstPipelineHandler;
            }
            else
            {
                finalHttpHandler = handler;
            }

            // The client owns the chain and disposes it together with every handler.
            var client = new HttpClient(finalHttpHandler, true);

            if (this.uri != null)
            {
                client.BaseAddress = this.uri;
            }

            // Headers are applied after the client is created, because they go onto its
            // DefaultRequestHeaders.
            this.defaultHeadersDelegate?.Invoke(new HttpRequestHeadersWrapper(client.DefaultRequestHeaders));

            return client;
        }

        #endregion
    }
}
