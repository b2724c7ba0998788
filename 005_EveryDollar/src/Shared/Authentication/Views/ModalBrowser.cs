/*
 * Acts as the OidcClient browser by showing a WebViewPage as a modal page and blocking until that
 * page reports a navigation to the end URL. The page's callback stores the URL and signals an
 * event. The modal is pushed and popped on the main thread, and an empty response is reported as
 * UserCancel.
 */
using IdentityModel.OidcClient.Browser;
using IBrowser = IdentityModel.OidcClient.Browser.IBrowser;

namespace EveryDollar.Shared.Authentication.Views;

public class ModalBrowser : IBrowser
{
    public async Task<BrowserResult> InvokeAsync(BrowserOptions options, CancellationToken cancellationToken = new CancellationToken())
    {
        if (string.IsNullOrWhiteSpace(options.EndUrl))
        {
            throw new ArgumentNullException("options.EndUrl");
        }

        if (!Uri.TryCreate(options.StartUrl, UriKind.Absolute, out var uri))
        {
            throw new ArgumentException("options.StartUrl is not a valid Uri");
        }

        string? response = null;
        ManualResetEventSlim closeEvent = new ManualResetEventSlim();
        // The callback can run on a different thread from this method; the event hands the URL
        // over to the thread that is waiting.
        var authPage = new WebViewPage(uri, options.EndUrl, (navigatingUri) =>
        {
            response = navigatingUri;
            closeEvent.Set();
        });

        if (!closeEvent.IsSet)
        {
            await MainThread.InvokeOnMainThreadAsync(() =>
            {
                return Application.Current!.MainPage!.Navigation.PushModalAsync(authPage, true);
            }).ConfigureAwait(false);

            // Blocks this thread. If the token is cancelled, Wait throws
            // OperationCanceledException, and the pop below does not run.
            closeEvent.Wait(cancellationToken);

            await MainThread.InvokeOnMainThreadAsync(PopModalIfPresent).ConfigureAwait(false);
        }

        return new BrowserResult
        {
            ResultType = string.IsNullOrEmpty(response) ? BrowserResultType.UserCancel : BrowserResultType.Success,
            Response = response ?? "UserCancel",
        };
    }

    private static void PopModalIfPresent()
    {
        var navigation = Application.Current!.MainPage!.Navigation;
        // Checked so that a page that has already been dismissed leaves nothing to pop.
        if (navigation.ModalStack.Count > 0)
        {
            navigation.PopModalAsync(true);
        }
    }
}
