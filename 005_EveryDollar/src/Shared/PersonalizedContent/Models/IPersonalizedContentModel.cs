/*
 * Defines a loadable, change-notifying model that holds a sequence of unit records, each
 * describing one content unit by its slugs, title, image, duration and progress flags.
 */
using System.ComponentModel;

namespace EveryDollar.Shared.PersonalizedContent.Models;

public interface IPersonalizedContentModel : INotifyPropertyChanged
{
    IEnumerable<IUnitRecord> Units { get; }

    Task LoadAsync(CancellationToken cancellationToken);
}

public interface IUnitRecord
{
    string ModuleSlug { get; }
    string Slug { get; }

    string Title { get; }

    string ImageUri { get; }

    string EstimatedDuration { get; }

    bool IsComplete { get; }
    
    bool IsStarted { get; }
}
