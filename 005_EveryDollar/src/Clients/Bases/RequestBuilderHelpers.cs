/*
 * Adds URL-encoded form content to a request builder from a list of string pairs. If the list is
 * null or empty, it only sets the form Content-Type header.
 */
using System.Collections.Generic;
using System.Linq;
using Lorrivik.Common.ApiClient.Core;

namespace EveryDollar.Clients.Bases
{
    public static class RequestBuilderHelpers
    {
        public static HttpRequestBuilder WithFormContent(this HttpRequestBuilder builder, List<Tuple<string, string>>? formValueParameters)
        {
            var keyValuePairs = formValueParameters
                 ?.Select(t => new KeyValuePair<string, string>(t.Item1, t.Item2))
                 .ToArray();

            if (keyValuePairs == null || keyValuePairs.Length == 0)
            {
                // If there are no form values, just set the content type
                return builder.WithHeader("Content-Type", "application/x-www-form-urlencoded");
            }

            // This calls the library overload that takes a KeyValuePair array, not this method
            // again.
            return builder
                .WithFormContent(keyValuePairs);
        }
    }
}
