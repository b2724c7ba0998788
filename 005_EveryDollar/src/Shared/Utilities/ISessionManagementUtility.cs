/*
 * Goes to the start screen, or signs out first using a method and a reason.
 */
namespace EveryDollar.Shared.Utilities;

public interface ISessionManagementUtility
{
    void GoToStart();
    Task SignOutAndGoToStartAsync(string method, string reason );
}
