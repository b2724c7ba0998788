using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Lorrivik.Common.ApiClient.Core.Pipeline
{
    /// <summary>
    /// Contains properties that can be assigned in the response callback when using <see cref="SimulatedResponseMessageHandler"/>.
    /// </summary>
    public class SimulatedResponse
    {
        /// <summary>
        /// Created only when first read. Since ResponseHeaders builds it on access, it is never
        /// null.
        /// </summary>
        private readonly Lazy<Dictionary<string, string>> responseHeaders =
            new Lazy<Dictionary<string, string>>(() => new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase));

        /// <summary>
        /// The status code of the response.
        /// </summary>
        public int StatusCode { get; set; } = 200;

        /// <summary>
        /// The body of the response.
        /// </summary>
        public string ResponseBody { get; set; }

        /// <summary>
        /// The response headers.
        /// </summary>
        public IDictionary<string, string> ResponseHeaders => this.responseHeaders.Value;

        /// <summary>
        /// The content type of the response.
        /// </summary>
        public string ContentType { get; set; }
    }

    /// <summary>
    /// Uses a simulated HTTP response, provided through a <see cref="SimulatedResponseCreator"/> delegate invoked with
    /// the current request URI and HTTP method. The response's content and headers are defined in the provided
    /// <see cref="SimulatedResponse"/> instance.
    /// Useful when stubbing an API for testing.
    /// </summary>
    public class SimulatedResponseMessageHandler
        : HttpMessageHandler
    {
        private readonly SimulatedResponseCreator responseCreator;

        /// <summary>
        /// Creates an instance of <see cref="SimulatedResponseMessageHandler"/>.
        /// </summary>
        /// <param name="responseCreator">A delegate that is used to create the simulate response.</param>
        public SimulatedResponseMessageHandler(SimulatedResponseCreator responseCreator)
        {
            this.responseCreator = responseCreator ?? throw new ArgumentNullException(nameof(responseCreator));
        }

        /// <summary>
        /// <see cref="HttpMessageHandler.SendAsync(HttpRequestMessage, CancellationToken)"/>
        /// </summary>
        /// <param name="request"><see cref="HttpMessageHandler.SendAsync(HttpRequestMessage, CancellationToken)"/></param>
        /// <param name="cancellationToken"><see cref="HttpMessageHandler.SendAsync(HttpRequestMessage, CancellationToken)"/></param>
        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            // Only the method and URI reach the creator. Headers and body are not passed in.
            var simulatedResponse = responseCreator(request.Method.ToString(), request.RequestUri);
            if (simulatedResponse == null)
            {
                throw new InvalidOperationException($"Unable to create a response - the simulated response delegate returned null.");
            }

            // Any integer is cast to HttpStatusCode, so codes outside the enum still produce a
            // response.
            var response = new HttpResponseMessage()
            {
                StatusCode = (HttpStatusCode)simulatedResponse.StatusCode,
                RequestMessage = request,
                Content = await CreateContentAsync(simulatedResponse)
            };

            SetResponseHeaders(response, simulatedResponse);

            return response;
        }

        private static void SetResponseHeaders(HttpResponseMessage response, SimulatedResponse simulatedResponse)
        {
            // Never true for SimulatedResponse, because the property always builds the dictionary.
            if (simulatedResponse.ResponseHeaders == null)
            {
                return;
            }

            foreach (var header in simulatedResponse.ResponseHeaders)
            {
                // Content headers such as Content-Type are rejected on response headers. Use
                // ContentType instead.
                response.Headers.TryAddWithoutValidation(header.Key, header.Value);
            }
        }

        private static async Task<HttpContent> CreateContentAsync(SimulatedResponse simulatedResponse)
        {
            // A null body leaves Content as null. An empty string still produces empty content
            // with a length of 0.
            HttpContent content = null;

            if (simulatedResponse.ResponseBody != null)
            {
                var buffer = Encoding.UTF8.GetBytes(simulatedResponse.ResponseBody);

                var responseStream = new MemoryStream();
                await responseStream.WriteAsync(buffer);
                // Rewound so readers start at the beginning of the body.
                responseStream.Seek(0, SeekOrigin.Begin);

                content = new StreamContent(responseStream);
                // The length counts UTF-8 bytes, not characters. For example, "é" is 2.
                content.Headers.ContentLength = buffer.Length;

                if (!string.IsNullOrEmpty(simulatedResponse.ContentType))
                {
                    // This expects a bare media type. A value with parameters, such as ";
                    // charset", makes the constructor throw.
                    content.Headers.ContentType = new MediaTypeHeaderValue(simulatedResponse.ContentType);
                }
            }

            return content;
        }

        /// <summary>
        /// A delegate that is used to create a response. The <see cref="SimulatedResponse"/> instance is filled in
        /// with the response's properties or headers.
        /// </summary>
        /// <param name="method">The request method.</param>
        /// <param name="uri">The request URI.</param>
        public delegate SimulatedResponse SimulatedResponseCreator(string method, Uri uri);
    }
}
