/*
 * Exposes lesson library units with a cancellable LoadAsync and change notification.
 */
using System.ComponentModel;

namespace EveryDollar.Domains.PersonalizedContent.Models;

public interface ILessonLibraryModel : INotifyPropertyChanged
{
	IEnumerable<LessonLibraryRecord> Units { get; }
	Task LoadAsync(CancellationToken cancellationToken);
}
