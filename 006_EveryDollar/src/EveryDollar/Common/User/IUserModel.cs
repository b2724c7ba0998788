using System.ComponentModel;

namespace EveryDollar.Common.User;

/// <summary>
/// An interface describing the logic responsible for managing a user's profile data
/// </summary>
public interface IUserModel : INotifyPropertyChanged
{
    /// <summary>
    /// Gets the user's email address
    /// </summary>
    string? Email { get; }

    /// <summary>
    /// Gets the user's first name
    /// </summary>
    string? FirstName { get; }

    /// <summary>
    /// Gets the user's last name, which may be null like the other profile fields.
    /// </summary>
    string? LastName { get; }

    /// <summary>
    /// May be null, like the other profile strings.
    /// </summary>
    string? Axid { get; }

    /// <summary>
    /// Gets a value that determines whether the user's email is verified
    /// </summary>
    bool IsEmailVerified { get; }

    /// <summary>
    /// Gets or sets a value that determines whether the user has a premium membership
    /// </summary>
    bool IsPremium { get; set; }

    /// <summary>
    /// Gets a value that determines whether the user has a smart dollar membership
    /// </summary>
    bool IsSmartDollar { get; }

    /// <summary>
    /// Loads the users account data, only the first time per application run
    /// </summary>
    /// <param name="cancellationToken">
    /// A <see cref="CancellationToken"/> that can be used to cancel the operation
    /// </param>
    /// <returns>
    /// A <see cref="Task"/> representing the asynchronous operation
    /// </returns>
    Task LoadDataAsync(CancellationToken cancellationToken);
}
