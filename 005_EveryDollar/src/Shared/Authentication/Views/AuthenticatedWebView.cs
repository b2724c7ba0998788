/*
 * Declares a WebView subclass that adds no members or behavior of its own.
 */
namespace EveryDollar.Shared.Authentication.Views;

public class AuthenticatedWebView : WebView
{
}
