using System.Web;

namespace EveryDollar.Common;

public static class UriQueryExtensions
{
    /// <summary>
    /// The decoded value of the named query parameter, or null when the query lacks it.
    /// </summary>
    public static string? GetQueryParameter(this Uri uri, string name) =>
        HttpUtility.ParseQueryString(uri.Query).Get(name);
}
