using System;
using EveryDollar.Common;

namespace EveryDollar.UnitTests.Shared.Authentication
{
    /// <summary>
    /// Helper class to ensure the state query parameter is preserved when navigating from the start url.
    /// </summary>
    public static class OpenIdStateQueryParameterHelper
    {
        /// <summary>
        /// Copies the value of the "state" query parameter from the startUrl (login url) to the returned url if it isn't already present.
        /// </summary>
        public static string CopyStateIfMissing(string startUrl, string response)
        {
            // Null or empty responses come back unchanged and never reach the Uri parsing.
            if (string.IsNullOrEmpty(response)) return response;

            var descriptionUri = new Uri(startUrl);
            var nonceToCopy = descriptionUri.GetQueryParameter("state");
            var hasNonceToCopy = !string.IsNullOrEmpty(nonceToCopy);

            // A response that already has a state keeps its own value; it is never overwritten.
            var hasNonceToUpdate = HasQueryParameter(response, "state");

            // Nothing is appended when the start url has no state or the response already has one.
            if (!hasNonceToCopy || hasNonceToUpdate) return response;

            return AppendQueryParameter(response, "state", nonceToCopy);
        }

        private static bool HasQueryParameter(string uriString, string parameterName)
        {
            // Plain text match, so "?state=" or "&state=" anywhere in the string counts, fragment
            // included.
            return uriString.Contains("?" + parameterName + "=") ||
                   uriString.Contains("&" + parameterName + "=");
        }

        private static string AppendQueryParameter(string uriString, string name, string value)
        {
            var separator = uriString.Contains('?') ? "&" : "?";
            return $"{uriString}{separator}{name}={value}";
        }
    }
}
