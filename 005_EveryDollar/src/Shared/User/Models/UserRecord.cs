namespace EveryDollar.Shared.User.Models;

/// <summary>
/// The user's account data as the backend reports it.
/// </summary>
public class UserRecord
{
    public string? Email { get; init; }
    public string? FirstName { get; init; }
    public string? LastName { get; init; }
    public string? Axid { get; init; }
    public bool IsEmailVerified { get; init; }
    public bool IsPremium { get; init; }
    public bool IsSmartDollar { get; init; }
}
