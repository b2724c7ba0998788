/*
 * Immutable holder of the CDN client's base URI and default request timeout, set once through the
 * constructor.
 */
namespace EveryDollar.Clients.ContentDeliveryNetwork
{
    public class ContentDeliveryNetworkClientConfig
    {
        public ContentDeliveryNetworkClientConfig(Uri baseUri, TimeSpan defaultTimeout)
        {
            this.BaseUri = baseUri;
            this.DefaultTimeout = defaultTimeout;
        }

        public Uri BaseUri { get; }

        public TimeSpan DefaultTimeout { get; }
    }
}
