using System;

namespace Lorrivik.Common.ApiClient.Core
{
    /// <summary>
    /// Provides helper methods for <see cref="IHeaderBuilder"/> types.
    /// </summary>
    public static class IHeaderBuilderExtensions
    {
        /// <summary>
        /// Adds an `Accept` header.
        /// </summary>
        /// <param name="builder">The header builder instance.</param>
        /// <param name="acceptContent">The accept content, i.e. "application/json".</param>
        /// <returns>The header builder instance.</returns>
        public static IHeaderBuilder AcceptContent(this IHeaderBuilder builder, string acceptContent)
        {
            // builder itself is not checked. A null builder fails with a NullReferenceException.
            if (acceptContent == null)
            {
                throw new ArgumentNullException(nameof(acceptContent));
            }

            builder.AddHeader("Accept", acceptContent);
            return builder;
        }

        /// <summary>
        /// Adds an `Accept-Encoding` header.
        /// </summary>
        /// <param name="builder">The header builder instance.</param>
        /// <param name="acceptEncoding">The accepted encodings.</param>
        /// <returns>The header builder instance.</returns>
        public static IHeaderBuilder AcceptEncoding(this IHeaderBuilder builder, params string[] acceptEncoding)
        {
            // Several encodings are joined without spaces, for example "gzip,deflate". Passing no
            // values gives an empty header value.
            return builder.AddHeader("Accept-Encoding", string.Join(",", acceptEncoding));
        }

        /// <summary>
        /// Adds a `Cache-Control` header.
        /// </summary>
        /// <param name="builder">The header builder instance.</param>
        /// <param name="cacheControl">The cache control directive.</param>
        /// <param name="cacheControlSeconds">The directive's arguments, eg. max-age, etc.</param>
        /// <returns>The header builder instance.</returns>
        public static IHeaderBuilder CacheControl(this IHeaderBuilder builder, string cacheControl, int cacheControlSeconds = 0)
        {
            // Only directives starting with "max-" get a value. "max-age" with 60 gives
            // "max-age=60", and the default of 0 gives "max-age=0". A null cacheControl throws.
            return builder.AddHeader("Cache-Control", cacheControl.StartsWith("max-", StringComparison.OrdinalIgnoreCase)
                ? $"{cacheControl}={cacheControlSeconds}"
                : cacheControl);
        }

        /// <summary>
        /// Adds a bearer token to an `Authorization` header.
        /// </summary>
        /// <param name="builder">The header builder instance.</param>
        /// <param name="token">The bearer token.</param>
        /// <returns>The header builder instance.</returns>
        public static IHeaderBuilder BearerToken(this IHeaderBuilder builder, string token)
        {
            // Goes into the client defaults. JwtAuthenticationHandler then skips any request that
            // already carries Authorization.
            return builder.AddHeader("Authorization", $"Bearer {token}");
        }

        /// <summary>
        /// Adds an app token header.
        /// </summary>
        /// <param name="builder">The header builder instance.</param>
        /// <param name="appToken">The application token.</param>
        /// <returns>The header builder instance.</returns>
        public static IHeaderBuilder AppToken(this IHeaderBuilder builder, string appToken)
        {
            // AppTokenAuthenticationHandler checks the request's own headers, not these defaults.
            return builder.AddHeader("app_token", appToken);
        }
    }
}
