/*
 * Describes one lesson entry; TimeEstimateSeconds is typed as a string, not a number.
 */
namespace EveryDollar.Domains.PersonalizedContent.Models;

public interface ILessonLibraryRecord
{
	bool IsCompleted { get; }
	string ImageUri { get; }
	string TimeEstimateSeconds { get; }
	string Title { get; }
	string StartUri { get; }
}
