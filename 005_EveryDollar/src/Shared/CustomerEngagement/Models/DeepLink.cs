using System;

namespace EveryDollar.Shared.CustomerEngagement.Models;

/// <summary>
/// Splits a deep link into route and optional query; invalid input gives an empty route.
/// </summary>
public class DeepLink
{
    // Private constructor to enforce use of the static factory method
    private DeepLink(string route, string? queryString = null)
    {
        Route = route;
        QueryString = queryString;
    }

    public string Route { get; }

    public string? QueryString { get; }

    public static DeepLink FromString(string deepLinkUrl)
    {
        if (string.IsNullOrEmpty(deepLinkUrl))
        {
            return new DeepLink(string.Empty);
        }
        
        const string deepLinkSeparator = "://";
        var schemeSplit = deepLinkUrl.Split(deepLinkSeparator, 2);
        if (schemeSplit.Length < 2)
        {
            // Invalid URL if no "scheme://" is found
            return new DeepLink(string.Empty);
        }

        // Everything after "scheme://" is potentially the route and query params
        var rest = schemeSplit[1];

        // Split into "route" and "queryString"
        var queryStringSplit = rest.Split("?");
        var route = queryStringSplit[0];

        // An empty query after "?" is treated as no query, so QueryString stays null.
        if (queryStringSplit.Length < 2 || string.IsNullOrEmpty(queryStringSplit[1]))
        {
            // No query string
            return new DeepLink(route);
        }

        var queryString = queryStringSplit[1];
        return new DeepLink(route, queryString);
    }
}
