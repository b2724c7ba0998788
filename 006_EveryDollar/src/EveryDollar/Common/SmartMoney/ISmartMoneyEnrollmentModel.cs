using System.ComponentModel;

namespace EveryDollar.Common.SmartMoney;

/// <summary>
/// An interface describing the logic responsible for managing a user's enrollment within the smart money program
/// </summary>
public interface ISmartMoneyEnrollmentModel : INotifyPropertyChanged
{
    /// <summary>
    /// Gets a value that determines whether the user has opted in to smart money
    /// </summary>
    bool IsOptedIn { get; }

    /// <summary>
    /// Gets the date the user opted in to smart money
    /// </summary>
    DateTime? OptedInDate { get; }

    /// <summary>
    /// Loads the users smart money enrollment status
    /// </summary>
    /// <param name="cancellationToken">
    /// A <see cref="CancellationToken"/> that can be used to cancel the operation
    /// </param>
    /// <returns>
    /// A <see cref="Task"/> representing the asynchronous operation
    /// </returns>
    Task LoadAsync(CancellationToken cancellationToken);

    /// <summary>
    /// Saves the enrollment status
    /// </summary>
    /// <param name="isOptedIn">
    /// A <see cref="bool"/> value indicating if the user has opted in to smart money
    /// </param>
    /// <param name="cancellationToken">
    /// A <see cref="CancellationToken"/> that can be used to cancel the operation
    /// </param>
    /// <returns>
    /// A <see cref="Task"/> representing the asynchronous operation
    /// </returns>
    Task SaveAsync(bool isOptedIn, CancellationToken cancellationToken);
}
