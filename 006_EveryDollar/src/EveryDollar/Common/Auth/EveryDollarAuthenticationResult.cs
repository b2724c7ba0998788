/*
 * Immutable record of the ID, access and refresh tokens, the ID-token expiry, and an optional
 * issuer.
 */
using System;
namespace EveryDollar.Common.Auth;

public record EveryDollarAuthenticationResult(
        string IdToken,
        string AccessToken,
        string RefreshToken,
        DateTimeOffset IdTokenExpiresAt,
        string? IdTokenIssuer = null
    );
