/*
 * Turns an ApiClientResult into a SubscriptionResult. A successful call has its body deserialized
 * into T. A failed call that has a response keeps its status code and x-rs-error-code header. A
 * call with no response keeps the exception text.
 */
using Newtonsoft.Json;
using Lorrivik.Common.ApiClient.Core;
using System.Threading.Tasks;

namespace Lorrivik.Subscription.Client
{
    internal static class ApiClientResultExtensions
    {
        private const string ErrorCodeHeader = "x-rs-error-code";

        public static async Task<SubscriptionResult<T>> ToSubscriptionResultAsync<T>(this ApiClientResult result)
            where T : class
        {
            if (result.Succeeded)
            {
                var rawResponseContent = await result.RawResponse.Content.ReadAsStringAsync();
                return new SubscriptionResult<T>((int)result.RawResponse.StatusCode, JsonConvert.DeserializeObject<T>(rawResponseContent));
            }

            if (result.RawResponse != null)
            {
                // Only the first header value is kept, and Error is null when the header is
                // absent.
                return SubscriptionResult<T>.Failure(result.RawResponse.StatusCode, result.RawResponse.GetHeaderValue(ErrorCodeHeader));
            }

            return SubscriptionResult<T>.Failure(result.Exception);
        }
    }
}
