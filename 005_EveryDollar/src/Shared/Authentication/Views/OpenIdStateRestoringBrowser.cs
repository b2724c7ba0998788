/*
 * Acts as the OidcClient browser by using the platform WebAuthenticator, then rebuilds the
 * callback URL from the returned properties. The state parameter is copied over from the start URL
 * when the rebuilt URL lacks it. Any exception is reported as a user cancel.
 */
using IdentityModel.Client;
using IdentityModel.OidcClient.Browser;
using IBrowser = IdentityModel.OidcClient.Browser.IBrowser;
using Microsoft.Maui.Authentication;
using EveryDollar.UnitTests.Shared.Authentication;

namespace EveryDollar.Shared.Authentication.Views
{
    public class OpenIdStateRestoringBrowser : IBrowser
    {
        public async Task<BrowserResult> InvokeAsync(BrowserOptions options, CancellationToken cancellationToken = new CancellationToken())
        {
            try
            {
                WebAuthenticatorOptions webAuthenticatorOptions = new WebAuthenticatorOptions()
                {
                    Url = new Uri(options.StartUrl),
                    CallbackUrl = new Uri(options.EndUrl),
                    PrefersEphemeralWebBrowserSession = true,
                };

                WebAuthenticatorResult result = await WebAuthenticator.Default.AuthenticateAsync(webAuthenticatorOptions);

                // WebAuthenticator returns the callback parameters as a dictionary. They are
                // encoded again as a query on EndUrl so that OidcClient can parse them as if it
                // had received the redirect.
                var responseUri = new RequestUrl(options.EndUrl).Create(new Parameters(result.Properties));

                // Preserve the state parameter if it doesn't exist in the response Uri.
                return new BrowserResult
                {
                    Response = OpenIdStateQueryParameterHelper.CopyStateIfMissing(options.StartUrl, responseUri),
                    ResultType = BrowserResultType.Success,
                };
            }
            catch (Exception)
            {
                // Every failure, including an invalid start or end URL, which new Uri throws on,
                // comes back as UserCancel with this description.
                return new BrowserResult() { ResultType = BrowserResultType.UserCancel, ErrorDescription = "Login canceled by the user." };
            }
        }
    }
}
