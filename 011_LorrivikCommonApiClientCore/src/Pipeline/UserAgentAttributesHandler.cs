using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;

namespace Lorrivik.Common.ApiClient.Core.Pipeline
{
    /// <summary>
    /// Adds HTTP headers with key/value pairs of attributes to help identify inbound requests.
    /// </summary>
    /// <remarks>
    /// This delegating message handler uses an <see cref="IUserAgentAttributesProvider"/> to provide values. Values are added into the custom header
    /// "User-Agent-Attributes" in the field=value,field2=value2,etc. format defined by <see cref="UserAgentAttributes.ToString"/>.
    /// </remarks>
    public class UserAgentAttributesHandler
        : DelegatingHandler
    {
        private readonly IUserAgentAttributesProvider attributesProvider;

        /// <summary>
        /// Creates an instance of <see cref="UserAgentAttributesHandler"/>.
        /// </summary>
        public UserAgentAttributesHandler(IUserAgentAttributesProvider attributesProvider)
        {
            this.attributesProvider = attributesProvider ?? throw new ArgumentNullException(nameof(attributesProvider));
        }

        /// <summary>
        /// <see cref="DelegatingHandler.SendAsync(HttpRequestMessage, CancellationToken)"/>
        /// </summary>
        /// <param name="request"><see cref="DelegatingHandler.SendAsync(HttpRequestMessage, CancellationToken)"/></param>
        /// <param name="cancellationToken"><see cref="DelegatingHandler.SendAsync(HttpRequestMessage, CancellationToken)"/></param>
        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            try
            {
                // A null provider result or empty attributes add no header.
                var attributes = this.attributesProvider.GetAttributes()?.ToString();

                if (!string.IsNullOrEmpty(attributes))
                {
                    request.Headers.TryAddWithoutValidation("User-Agent-Attributes", attributes);
                }
            }
            catch (Exception)
            {
            }

            return base.SendAsync(request, cancellationToken);
        }
    }
}
