/*
 * Reads one response header by name and returns its first value, or null when the name is null or
 * empty or the header is not present.
 */
using System.Linq;
using System.Net.Http;

namespace Lorrivik.Subscription.Client
{
    internal static class HttpResponseMessageExtensions
    {
        public static string GetHeaderValue(this HttpResponseMessage response, string headerName)
        {
            if (string.IsNullOrEmpty(headerName) || !response.Headers.TryGetValues(headerName, out var values))
            {
                return null;
            }

            return values.FirstOrDefault();
        }
    }
}
