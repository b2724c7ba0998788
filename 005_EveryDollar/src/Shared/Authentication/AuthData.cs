using EveryDollar.Common;
using EveryDollar.Common.Auth;
using System;
using System.Text.Json.Serialization;

namespace EveryDollar.Shared.Authentication;

/// <summary>
/// Token set that AuthService persists. Stored copies are restored through the JSON constructor.
/// </summary>
public record AuthData
{
    [JsonConstructor]
    public AuthData(string idToken, string accessToken, string refreshToken, DateTimeOffset idTokenExpiresAt, string idTokenIssuer)
    {
        // Any token for which TrimToNull yields null throws ArgumentNullException, so a record
        // missing a token cannot be built. A null issuer becomes an empty string instead of
        // throwing.
        IdToken = idToken.TrimToNull() ?? throw new ArgumentNullException(nameof(idToken));
        AccessToken = accessToken.TrimToNull() ?? throw new ArgumentNullException(nameof(accessToken));
        RefreshToken = refreshToken.TrimToNull() ?? throw new ArgumentNullException(nameof(refreshToken));
        IdTokenExpiresAt = idTokenExpiresAt;
        IdTokenIssuer = idTokenIssuer ?? string.Empty;
    }

    public AuthData(EveryDollarAuthenticationResult authenticationResult)
        : this(authenticationResult.IdToken, authenticationResult.AccessToken, authenticationResult.RefreshToken, authenticationResult.IdTokenExpiresAt, authenticationResult.IdTokenIssuer)
    {
    }

    /// <summary>
    /// An <see cref="IdToken"/> provides information about an authenticated user.
    /// </summary>
    public string IdToken { get; init; }

    /// <summary>
    /// AuthService compares this with UtcNow to decide when to refresh.
    /// </summary>
    public DateTimeOffset IdTokenExpiresAt { get; init; }

    /// <summary>
    /// Matched against the configured domain so tokens from another environment are rejected.
    /// </summary>
    public string IdTokenIssuer { get; init; }

    /// <summary>
    /// An <see cref="AccessToken"/> is a token that is sent to a remote service in order to access a protected resource.
    /// </summary>
    public string AccessToken { get; init; }

    /// <summary>
    /// A <see cref="RefreshToken"/> is a token that may be sent to the Auth0 token endpoint to obtain a new
    /// <see cref="AccessToken"/>.
    /// </summary>
    public string RefreshToken { get; init; }
}
