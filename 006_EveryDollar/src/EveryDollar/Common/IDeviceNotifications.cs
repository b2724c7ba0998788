/*
 * Sets the application's badge number on the device to the given count.
 */
namespace EveryDollar.Common;

public interface IDeviceNotifications
{
    void SetBadgeNumber(int number);
}
