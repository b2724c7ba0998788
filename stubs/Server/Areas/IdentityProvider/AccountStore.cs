using System.Buffers.Text;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;
using Server.Areas.UserService;

namespace Server.Areas.IdentityProvider;

/// <summary>An account of the sign-in provider. Mutable fields change only under the store's lock.</summary>
public sealed class Account
{
    public required string UserId { get; init; }
    public required string Email { get; init; }
    public required string Password { get; init; }
    public string? FirstName { get; init; }
    public string? LastName { get; init; }

    /// <summary>The provider's access token: the one UserStore registered, so the user service finalizes it.</summary>
    public required string AccessToken { get; init; }
    public bool EmailVerified { get; set; }

    /// <summary>The email verification code issued and not used yet.</summary>
    public string? VerificationCode { get; set; }
}

/// <summary>
/// The sign-in provider's accounts, authorization codes, refresh tokens and issued id tokens.
/// Id tokens are JWTs (HS256 with this instance's key) with iss, sub, aud, iat, exp, email,
/// email_verified, the names and the nonce of the authorize request. The apps' services take the
/// id token as Bearer token: Caller(request) is the account it was issued to, until it expires.
/// </summary>
public sealed class AccountStore(UserStore users)
{
    public static readonly TimeSpan IdTokenLifetime = TimeSpan.FromHours(10);

    private readonly byte[] key = RandomNumberGenerator.GetBytes(32);
    private readonly Dictionary<string, Account> accounts = new(StringComparer.OrdinalIgnoreCase);
    private readonly Dictionary<string, AuthorizationCode> codes = [];
    private readonly Dictionary<string, (string UserId, string ClientId)> refreshTokens = [];
    private readonly Dictionary<string, (Account Account, DateTimeOffset ExpiresAt)> idTokens = [];

    public sealed record AuthorizationCode(Account Account, string ClientId, string RedirectUri, string? CodeChallenge, string? CodeChallengeMethod, string? Nonce, string Scope);

    /// <summary>Creates the account; null when the email is taken.</summary>
    public Account? SignUp(string email, string password, string? firstName, string? lastName)
    {
        lock (accounts)
        {
            if (accounts.ContainsKey(email))
            {
                return null;
            }

            var (userId, accessToken) = users.Add(new JsonObject { ["email"] = email, ["first_name"] = firstName, ["last_name"] = lastName });
            return accounts[email] = new Account { UserId = userId, Email = email, Password = password, FirstName = firstName, LastName = lastName, AccessToken = accessToken };
        }
    }

    /// <summary>The account when email and password match; null otherwise.</summary>
    public Account? SignIn(string email, string password)
    {
        lock (accounts)
        {
            return accounts.TryGetValue(email, out var account) && account.Password == password ? account : null;
        }
    }

    public Account? Find(string email)
    {
        lock (accounts) return accounts.GetValueOrDefault(email);
    }

    public string IssueCode(AuthorizationCode grant)
    {
        var code = NewToken();
        lock (accounts) codes[code] = grant;
        return code;
    }

    /// <summary>Redeems an authorization code once, checking client, redirect and PKCE verifier; null when any fails.</summary>
    public JsonObject? Redeem(string code, string? clientId, string? redirectUri, string? codeVerifier, string issuer)
    {
        AuthorizationCode grant;
        lock (accounts)
        {
            if (!codes.Remove(code ?? "", out grant!))
            {
                return null;
            }
        }

        var verified = grant.CodeChallenge is null
            || (grant.CodeChallengeMethod == "S256"
                ? codeVerifier is not null && Base64Url.EncodeToString(SHA256.HashData(Encoding.ASCII.GetBytes(codeVerifier))) == grant.CodeChallenge
                : codeVerifier == grant.CodeChallenge);
        if (!verified || redirectUri != grant.RedirectUri || (clientId ?? grant.ClientId) != grant.ClientId)
        {
            return null;
        }

        string? refreshToken = null;
        if (grant.Scope.Split(' ').Contains("offline_access"))
        {
            refreshToken = NewToken();
            lock (accounts) refreshTokens[refreshToken] = (grant.Account.UserId, grant.ClientId);
        }

        return Tokens(grant.Account, grant.ClientId, issuer, grant.Nonce, refreshToken, grant.Scope);
    }

    /// <summary>New tokens for a refresh token this provider issued; the refresh token stays valid. Null for an unknown one.</summary>
    public JsonObject? Refresh(string refreshToken, string? clientId, string issuer)
    {
        Account account;
        lock (accounts)
        {
            if (refreshToken is null || !refreshTokens.TryGetValue(refreshToken, out var owner) || (clientId ?? owner.ClientId) != owner.ClientId)
            {
                return null;
            }

            account = accounts.Values.First(a => a.UserId == owner.UserId);
        }

        return Tokens(account, clientId ?? "", issuer, null, refreshToken, null);
    }

    /// <summary>The account whose unexpired id token the request carries as Bearer token; null when none.</summary>
    public Account? Caller(HttpRequest request)
    {
        var authorization = request.Headers.Authorization.ToString();
        if (!authorization.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase))
        {
            return null;
        }

        lock (accounts)
        {
            return idTokens.TryGetValue(authorization["Bearer ".Length..].Trim(), out var issued) && issued.ExpiresAt > DateTimeOffset.UtcNow
                ? issued.Account
                : null;
        }
    }

    /// <summary>Issues a new six-digit email verification code, replacing any earlier one.</summary>
    public void IssueVerificationCode(Account account)
    {
        lock (accounts) account.VerificationCode = RandomNumberGenerator.GetInt32(1_000_000).ToString("D6");
    }

    public bool HasVerificationCode(Account account)
    {
        lock (accounts) return account.VerificationCode is not null;
    }

    /// <summary>The issued code verifies the email and is used up; any other code verifies nothing.</summary>
    public bool Verify(Account account, string code)
    {
        lock (accounts)
        {
            if (account.VerificationCode is null || account.VerificationCode != code)
            {
                return false;
            }

            account.VerificationCode = null;
            account.EmailVerified = true;
            return true;
        }
    }

    private JsonObject Tokens(Account account, string clientId, string issuer, string? nonce, string? refreshToken, string? scope)
    {
        var now = DateTimeOffset.UtcNow;
        var claims = new JsonObject
        {
            ["iss"] = issuer,
            ["sub"] = account.UserId,
            ["aud"] = clientId,
            ["iat"] = now.ToUnixTimeSeconds(),
            ["exp"] = (now + IdTokenLifetime).ToUnixTimeSeconds(),
            ["email"] = account.Email,
        };
        lock (accounts) claims["email_verified"] = account.EmailVerified;
        if (account.FirstName is not null) claims["given_name"] = account.FirstName;
        if (account.LastName is not null) claims["family_name"] = account.LastName;
        if (nonce is not null) claims["nonce"] = nonce;

        var unsigned = Encode("""{"alg":"HS256","typ":"JWT"}""") + "." + Encode(claims.ToJsonString());
        var idToken = unsigned + "." + Base64Url.EncodeToString(HMACSHA256.HashData(key, Encoding.ASCII.GetBytes(unsigned)));
        lock (accounts) idTokens[idToken] = (account, now + IdTokenLifetime);

        var answer = new JsonObject
        {
            ["access_token"] = account.AccessToken,
            ["id_token"] = idToken,
            ["token_type"] = "Bearer",
            ["expires_in"] = (int)IdTokenLifetime.TotalSeconds,
        };
        if (refreshToken is not null) answer["refresh_token"] = refreshToken;
        if (scope is not null) answer["scope"] = scope;
        return answer;
    }

    private static string Encode(string json) => Base64Url.EncodeToString(Encoding.UTF8.GetBytes(json));

    private static string NewToken() => Base64Url.EncodeToString(RandomNumberGenerator.GetBytes(32));
}
