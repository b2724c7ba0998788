/*
 * Exposes learn videos in five separate sequences, one per section, and records a completed video
 * by asset id. It raises change notifications.
 */
using System.ComponentModel;

namespace EveryDollar.Domains.Profile.Models;

public interface ILearnModel : INotifyPropertyChanged
{
	IEnumerable<LearnVideo> WelcomeVideos { get; }

	IEnumerable<LearnVideo> PersonalizeVideos { get; }

	IEnumerable<LearnVideo> QuickTipsVideos { get; }

	IEnumerable<LearnVideo> BankHelpVideos { get; }

	IEnumerable<LearnVideo> DialBudgetVideos { get; }

	Task SaveCompletedVideoAsync(string assetId);
}
