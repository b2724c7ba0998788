// Stand-in for MAUI's WebAuthenticator: the phone's browser sign-in. It takes the authorize (or
// logout) URL, asks the person for what the server's sign-in page asks (email and password, plus
// first and last name for display=sign-up), sends the form to that page on the server stand-in,
// and returns the redirect to the app's callback URL as the browser hands it back to the app.
using System.Net;
using Microsoft.AspNetCore.WebUtilities;

namespace Host;

public sealed class WebSignIn(Uri server, Func<string, Task<string>> ask) : IWebAuthenticator
{
    readonly HttpClient browser = new(new Traffic(new Server.LoopbackHandler(server) { InnerHandler = new SocketsHttpHandler { AllowAutoRedirect = false } }));

    public Task<WebAuthenticatorResult> AuthenticateAsync(WebAuthenticatorOptions options) =>
        AuthenticateAsync(options, CancellationToken.None);

    public async Task<WebAuthenticatorResult> AuthenticateAsync(WebAuthenticatorOptions options, CancellationToken cancellationToken)
    {
        var query = QueryHelpers.ParseQuery(options.Url.Query);
        var signUp = query.TryGetValue("display", out var display) && display == "sign-up";
        while (true)
        {
            HttpResponseMessage answer;
            if (options.Url.AbsolutePath.EndsWith("/logout"))
            {
                answer = await browser.GetAsync(options.Url, cancellationToken);
            }
            else
            {
                var form = new Dictionary<string, string>();
                if (signUp)
                {
                    form["first_name"] = await ask("[sign-up page] First name:");
                    form["last_name"] = await ask("[sign-up page] Last name:");
                }
                form["email"] = await ask($"[{(signUp ? "sign-up" : "sign-in")} page] Email:");
                form["password"] = await ask($"[{(signUp ? "sign-up" : "sign-in")} page] Password:");
                answer = await browser.PostAsync(options.Url, new FormUrlEncodedContent(form), cancellationToken);
            }

            if (answer.StatusCode == HttpStatusCode.Redirect && answer.Headers.Location is { } location
                && location.ToString().StartsWith(options.CallbackUrl.ToString().TrimEnd('/')))
            {
                return new WebAuthenticatorResult(location);
            }

            var message = $"{(int)answer.StatusCode} {await answer.Content.ReadAsStringAsync(cancellationToken)}";
            if (await ask($"[browser] {message}\n  [1] Retry  [2] Cancel") is not ("1" or "Retry"))
            {
                throw new TaskCanceledException("The person closed the browser.");
            }
        }
    }
}
