/*
 * Declares the app's navigation contract: route moves with animation or parameters, modal pages
 * and web views, popping to root, and bottom sheets.
 */
using EveryDollar.Shared.Controls.BottomSheet;

namespace EveryDollar.Shared.Navigation;

public interface INavigationService
{
    Task GoToAsync(string location, bool animate = true);
    Task GoToAsync(string location, IDictionary<string, object> parameters);
    Task OpenModalAuthenticatedWebViewAsync(string uri, bool animate = true);
    Task PopToRootAsync(bool animate = true);
    Task PushModalAsync(Microsoft.Maui.Controls.Page page, bool animate = true);
    /// <summary>
    /// Callers pass a callback that configures a BottomSheetModalOptionsBuilder instead of passing
    /// options directly.
    /// </summary>
    Task ShowBottomSheetModalAsync(Action<BottomSheetModalOptionsBuilder> configure);
}
