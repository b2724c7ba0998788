/*
 * Body of the presence PUT, pairing an application id with a platform.
 */
using EveryDollar.Common;

namespace EveryDollar.Clients.User;

public class UserPresenceRequest
{
    public Guid ApplicationId { get; set; }
    public UserPlatformType Platform { get; set; }
}
