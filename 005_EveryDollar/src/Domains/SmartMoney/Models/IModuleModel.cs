/*
 * Describes one learning module: display text and images, start and finish times, completion and
 * progress counters, and its unit models. Progress is a double, set beside integer current and
 * total counts, and LoadAsync takes no cancellation token.
 */
using System.ComponentModel;

namespace EveryDollar.Domains.SmartMoney.Models;

public interface IModuleModel : INotifyPropertyChanged
{
	string Title { get; }
	string Slug { get; }
	string Description { get; }
	string PreviewDescription { get; }
	string ImageUri { get; }
	string PreviewImageUri { get; }
	string Background { get; }
	DateTime? StartedAt { get; }
	DateTime? FinishedAt { get; }
	bool IsComplete { get; }
	int ProgressCurrent { get; }
	int ProgressTotal { get; }
	double Progress { get; }
	
	List<IUnitModel> Units { get; }

	Task LoadAsync();
}
