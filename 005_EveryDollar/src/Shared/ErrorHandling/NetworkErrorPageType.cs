/*
 * Chooses between the network error page for signed-in users and the one for signed-out users.
 */
namespace EveryDollar.Shared.ErrorHandling;

public enum NetworkErrorPageType
{
    Authenticated,
    Unauthenticated
}
