/*
 * Wraps an OidcClient set up for an Auth0 tenant to run browser login, sign-up, token refresh and
 * logout, and turns its results into EveryDollarAuthenticationResult values. The constructor
 * builds the OidcClient once from the environment settings, the HTTP handler and the injected
 * browser, and later calls go through that one instance. Login and sign-up send the anonymous id
 * as an extra front-channel parameter. Each login or refresh result is checked by ThrowIfError
 * before the id token is decoded for its expiry and issuer. Logout clears the anonymous id and
 * opens the Auth0 logout URL directly in the configured browser.
 */
#nullable enable
using EveryDollar.Shared.Authentication.Exceptions;
using IdentityModel.Jwk;
using static EveryDollar.Configuration.EnvironmentSettings;
using IdentityModel.OidcClient.Browser;
using IBrowser = IdentityModel.OidcClient.Browser.IBrowser;
using EveryDollar.Common.Exceptions;
using EveryDollar.Configuration;
using EveryDollar.Common;
using EveryDollar.Common.Auth;
using EveryDollar.Shared.Providers;
using IdentityModel.Client;
using IdentityModel.OidcClient;
using IdentityModel.OidcClient.Results;
using System.IdentityModel.Tokens.Jwt;

namespace EveryDollar.Shared.Authentication.Views
{
    public class EveryDollarOpenIdClient : IEveryDollarOpenIdClient
    {
        private EnvironmentSettings environmentSettings;
        private IAnonymousIdProvider anonymousIdProvider;
        /// <summary>
        /// Requested at login and sent again on refresh; offline_access is the standard OpenID
        /// scope that asks for a refresh token.
        /// </summary>
        private const string AuthScope = "openid profile email offline_access";
        /// <summary>
        /// Name of the authorize-request parameter that carries the anonymous id.
        /// </summary>
        private const string SegmentAnonymousIdKey = "ajs_aid";

        /// <summary>
        /// Built once in the constructor; LogoutAsync also reaches the browser through its Options.
        /// </summary>
        private readonly OidcClient oidcClient;

        public EveryDollarOpenIdClient(EnvironmentSettings environmentSettings, HttpMessageHandler messageHandler, IAnonymousIdProvider anonymousIdProvider, IBrowser browser)
        {
            this.environmentSettings = environmentSettings;
            this.anonymousIdProvider = anonymousIdProvider;
            this.oidcClient = BuildAuth0Client(environmentSettings, messageHandler, browser);
        }

        private static OidcClient BuildAuth0Client(EnvironmentSettings environmentSettings, HttpMessageHandler messageHandler, IBrowser browser)
        {
            return new OidcClient(GetBaseAuth0ClientOptions(environmentSettings, messageHandler, browser));
        }

        private static OidcClientOptions GetBaseAuth0ClientOptions(EnvironmentSettings environmentSettings, HttpMessageHandler? messageHandler, IBrowser browser)
        {
            return new OidcClientOptions
            {
                // Auth0 configuration
                Authority = $"https://{environmentSettings.Auth0Domain}",
                ClientId = environmentSettings.Auth0ClientId,
                Scope = AuthScope,
                LoadProfile = false,
                Browser = browser,
                RedirectUri = Auth0RedirectUrl,
                PostLogoutRedirectUri = Auth0LogoutRedirectUrl,
                ClockSkew = TimeSpan.FromMinutes(5),
                Policy = { RequireAccessTokenHash = false },
                RefreshTokenInnerHttpHandler = messageHandler,
                BackchannelHandler = messageHandler,
                ProviderInformation = new ProviderInformation
                {
                    KeySet = new JsonWebKeySet(),
                    TokenEndpoint = $"https://{environmentSettings.Auth0Domain}/oauth/token",
                    UserInfoEndpoint = $"https://{environmentSettings.Auth0Domain}/userinfo",
                    IssuerName = $"https://{environmentSettings.Auth0Domain}/",
                    AuthorizeEndpoint = $"https://{environmentSettings.Auth0Domain}/authorize",
                    EndSessionEndpoint = $"https://{environmentSettings.Auth0Domain}/v2/logout",
                },
                RefreshDiscoveryDocumentForLogin = false,
                IdentityTokenValidator = new NoValidationIdentityTokenValidator(),
            };
        }

        public async Task<EveryDollarAuthenticationResult> LoginAsync()
        {
            // The anonymous id is read on each call, so the value sent is whatever the provider
            // holds at that moment.
            var extraParameters = new Dictionary<string, string>() { { SegmentAnonymousIdKey, anonymousIdProvider.GetAnonymousId() } };
            var result = await WrappingAuth0LibraryExceptions(() =>
            {
                var loginRequest = new LoginRequest
                {
                    FrontChannelExtraParameters = new Parameters(extraParameters),
                };
                return oidcClient.LoginAsync(loginRequest);
            });
            ThrowIfError(result);
            return BuildLoginResult(result);
        }

        public async Task<EveryDollarAuthenticationResult> CreateAccountAsync()
        {
            // Same flow as LoginAsync, plus display=sign-up sent to the authorize endpoint
            // alongside the anonymous id.
            var extraParameters = new Dictionary<string, string>() { { "display", "sign-up" }, { SegmentAnonymousIdKey, anonymousIdProvider.GetAnonymousId() } };
            var result = await WrappingAuth0LibraryExceptions(() =>
            {
                var request = new LoginRequest
                {
                    FrontChannelExtraParameters = new Parameters(extraParameters),
                };
                return oidcClient.LoginAsync(request);
            });
            ThrowIfError(result);
            return BuildLoginResult(result);
        }

        /// <summary>
        /// A "Forbidden" error from this call becomes RefreshTokenExpiredException through
        /// ThrowIfError.
        /// </summary>
        public async Task<EveryDollarAuthenticationResult> RefreshAsync(string refreshToken)
        {
            var result = await WrappingAuth0LibraryExceptions(() =>
            {
                // No extra parameters are sent; the scope is sent again with the refresh request.
                return oidcClient.RefreshTokenAsync(refreshToken, new Parameters(), AuthScope);
            });
            ThrowIfError(result);
            return BuildRefreshResult(result);
        }

        public Task LogoutAsync()
        {
            // The id is cleared before the browser opens, so it is gone even if the logout page is
            // cancelled or fails.
            anonymousIdProvider.ClearAnonymousId();

            var data = new Dictionary<string, string>
            {
                ["client_id"] = environmentSettings.Auth0ClientId,
                ["returnTo"] = Auth0LogoutRedirectUrl,
            };
            var logoutUrl = new RequestUrl("https://" + environmentSettings.Auth0Domain + "/v2/logout").Create(new Parameters(data));

            // A default LogoutRequest is created only to supply its default browser timeout and
            // display mode.
            var logoutRequest = new LogoutRequest();

            var request = new BrowserOptions(logoutUrl, Auth0LogoutRedirectUrl)
            {
                Timeout = TimeSpan.FromSeconds(logoutRequest.BrowserTimeout),
                DisplayMode = logoutRequest.BrowserDisplayMode,
            };
            // The BrowserResult is not inspected, so a cancelled logout page still completes the
            // task normally.
            return WrappingAuth0LibraryExceptions(() =>
            {
                return oidcClient.Options.Browser.InvokeAsync(request);
            });
        }

        /// <summary>
        /// Maps OidcClient error strings to typed exceptions by exact, case-sensitive match, and
        /// returns without effect for a result that is not an error. Example: Error "Internal
        /// Server Error" with description "timeout" throws DependencyErrorException("OpenID
        /// provider error: Internal Server Error. Detail: timeout").
        /// </summary>
        private static void ThrowIfError(Result result)
        {
            string DescribeError(string summaryPhrase)
            {
                return $"{summaryPhrase}: {result.Error}. Detail: {result.ErrorDescription}";
            }

            if (result.IsError)
            {
                if (result.Error == "UserCancel")
                {
                    throw new UserCancelledLoginException();
                }
                if (result.Error == "Forbidden")
                {
                    throw new RefreshTokenExpiredException(DescribeError("Refresh token has expired"));
                }
                if (result.Error == "Internal Server Error")
                {
                    throw new DependencyErrorException(DescribeError("OpenID provider error"));
                }
                else
                {
                    throw new Exception(DescribeError("Error result from OpenID client"));
                }
            }
        }

        private static async Task<T> WrappingAuth0LibraryExceptions<T>(Func<Task<T>> work)
        {
            return await work();
        }

        /// <summary>
        /// Expiry and issuer are taken from the decoded id token, not from any access-token
        /// lifetime field.
        /// </summary>
        private EveryDollarAuthenticationResult BuildLoginResult(LoginResult result)
        {
            return new EveryDollarAuthenticationResult(result.IdentityToken, result.AccessToken, result.RefreshToken, IdTokenExpiresAt(result.IdentityToken), IdTokenIssuer(result.IdentityToken));
        }

        private EveryDollarAuthenticationResult BuildRefreshResult(RefreshTokenResult result)
        {
            return new EveryDollarAuthenticationResult(result.IdentityToken, result.AccessToken, result.RefreshToken, IdTokenExpiresAt(result.IdentityToken), IdTokenIssuer(result.IdentityToken));
        }

        /// <summary>
        /// ReadJwtToken only decodes the token and does not check its signature. Any parse failure,
        /// including a null or empty token, returns the current UTC time instead of throwing.
        /// </summary>
        private DateTimeOffset IdTokenExpiresAt(string idTokenString)
        {
            try
            {
                var handler = new JwtSecurityTokenHandler();
                var jwtToken = handler.ReadJwtToken(idTokenString);
                return jwtToken.ValidTo.ToUniversalTime();
            }
            catch (Exception)
            {
                return DateTimeOffset.Now.ToUniversalTime();
            }
        }

        /// <summary>
        /// A token that cannot be parsed yields an empty issuer instead of an exception.
        /// </summary>
        private string IdTokenIssuer(string idTokenString)
        {
            try
            {
                var handler = new JwtSecurityTokenHandler();
                var jwtToken = handler.ReadJwtToken(idTokenString);
                return jwtToken.Issuer;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }
    }
}
