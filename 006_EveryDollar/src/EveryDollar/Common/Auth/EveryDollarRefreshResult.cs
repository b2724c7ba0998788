/*
 * Immutable record of the ID, access and refresh tokens plus the ID-token expiry.
 */
using System;
namespace EveryDollar.Common.Auth;

public record EveryDollarRefreshResult(string IdToken, string AccessToken, string RefreshToken, DateTimeOffset IdTokenExpiresAt);
