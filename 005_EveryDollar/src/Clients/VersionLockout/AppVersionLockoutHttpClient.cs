/*
 * Fetches the mobile versions JSON from a fixed path and returns it as text, without ever
 * throwing. Any exception, including the HTTP exceptions from SendRequestAsync, makes the method
 * return an empty string.
 */
using Lorrivik.Common.ApiClient.Core;
using EveryDollar.Clients.Bases;
using Microsoft.CorrelationVector;

namespace EveryDollar.Clients.VersionLockout
{
    public class AppVersionLockoutHttpClient : HttpClientBase, IAppVersionLockoutHttpClient
    {
        private const string VersionFilePath = "mobile/versions.json";

        public AppVersionLockoutHttpClient(
            Uri baseUrl,
            IRetryPolicy retryPolicy,
            IApiClientLogger clientLogger,
            IUserAgentAttributesProvider attributesProvider,
            HttpMessageHandler requestHandler) : base(baseUrl, retryPolicy, clientLogger, attributesProvider, requestHandler)
        {
        }

        public async Task<string> GetAppVersionLockoutSettings()
        {
            try
            {
                var correlationVector = new CorrelationVector();
                var request = HttpRequestBuilder.BuildGetRequest()
                    .WithCorrelationVector(correlationVector)
                    .WithHeader("Accept", "*/*")
                    .WithUri(VersionFilePath)
                    .Build();

                var responseJson = await SendRequestAsync(request, correlationVector);

                // A null body throws here, and the catch below turns that into an empty string.
                return responseJson ??
                    throw new InvalidOperationException("Error getting app version lockout settings");
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }
    }
}
