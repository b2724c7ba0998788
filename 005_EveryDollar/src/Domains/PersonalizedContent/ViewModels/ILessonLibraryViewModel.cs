/*
 * Splits lesson records into completed and incomplete sequences and exposes their counts as
 * strings. GetCloseOrCompleteActionForUnit returns a deferred action for a unit slug, which runs
 * only when invoked.
 */
namespace EveryDollar.Domains.PersonalizedContent.ViewModels;

public interface ILessonLibraryViewModel
{
    IEnumerable<Models.ILessonLibraryRecord> CompletedUnits { get; }
    string CompletedUnitsCount { get; }
    IEnumerable<Models.ILessonLibraryRecord> IncompleteUnits { get; }
    string IncompleteUnitsCount { get; }

    Func<Task> GetCloseOrCompleteActionForUnit(string unitSlug);

    Task LoadAsync(CancellationToken cancellationToken = default);
}
