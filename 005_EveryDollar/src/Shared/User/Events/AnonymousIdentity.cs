using Lorrivik.Logging.Core;

namespace EveryDollar.Shared.User.Events;

/// <summary>
/// An identity that identifies an anonymous user by anonymous and eager user id.
/// </summary>
[LogEvent(HintName = Categories.Hints.AnonymousIdentity)]
public partial record AnonymousIdentity : Identity
{
    /// <summary>
    /// Logged under "Anonymous.Id" and classified as a public identifier.
    /// </summary>
    [LogMember("Anonymous.Id", Classification = Categories.Classifications.PublicIdentifier)]
    public string? AnonymousId { get; set; }
}
