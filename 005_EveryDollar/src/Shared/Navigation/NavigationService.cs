/*
 * Passes each navigation request straight to Shell.Current or the bottom sheet modal. Only the
 * authenticated web view call builds its own route before delegating.
 */
using EveryDollar.Shared.Controls.BottomSheet;
using EveryDollar.Shared.Controls.Navigation;

namespace EveryDollar.Shared.Navigation;

public class NavigationService : INavigationService
{
    public Task GoToAsync(string location, bool animate = true) => Shell.Current.GoToAsync(location, animate);

    public Task GoToAsync(string location, IDictionary<string, object> parameters) => Shell.Current.GoToAsync(location, parameters);

    public Task OpenModalAuthenticatedWebViewAsync(string uri, bool animate = true)
    {
        // Escaping keeps the URI's own "/", "?" and "&" inside the Route query value. For example,
        // "a/b?c=1" becomes "a%2Fb%3Fc%3D1", so it does not split the Shell query string.
        string escapedPath = Uri.EscapeDataString(uri);
        string path = $"{nameof(AuthenticatedModalWebView)}?Route={escapedPath}";
        
        return GoToAsync(path, animate);
    }

    public Task PopToRootAsync(bool animate = true) => Shell.Current.Navigation.PopToRootAsync(animate);

    public Task PushModalAsync(Page page, bool animate = true) => Shell.Current.Navigation.PushModalAsync(page, animate);

    public Task ShowBottomSheetModalAsync(Action<BottomSheetModalOptionsBuilder> configure) => BottomSheetModal.ShowAsync(configure);
}
