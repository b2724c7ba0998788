/*
 * Wraps NetworkErrorPage.ShowWhenAuthenticatedAsync in a static App helper that always passes true
 * and returns its task.
 */
using System.Threading.Tasks;
using EveryDollar.Shared.ErrorHandling;

namespace EveryDollar
{
    public partial class App
    {
        internal static Task ShowNetworkErrorPage()
        {
            return NetworkErrorPage.ShowWhenAuthenticatedAsync(true);
        }
    }
}
