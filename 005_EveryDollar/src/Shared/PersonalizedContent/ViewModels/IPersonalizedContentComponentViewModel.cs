/*
 * Combines a dashboard component view model with change notification, exposing unit records and an
 * asynchronous load.
 */
using System.ComponentModel;
using EveryDollar.Domains.Dashboard.ViewModels;
using EveryDollar.Shared.PersonalizedContent.Models;

namespace EveryDollar.Shared.PersonalizedContent.ViewModels;

public interface IPersonalizedContentComponentViewModel : IDashboardComponentViewModel, INotifyPropertyChanged
{
    IEnumerable<IUnitRecord> Units { get; }

    /// <summary>
    /// Returns a deferred action, chosen by unit slug, that the caller invokes and awaits.
    /// </summary>
    Func<Task> GetCloseOrCompleteActionForUnit(string unitSlug);

    Task LoadAsync(CancellationToken cancellationToken = default);
}
