/*
 * Exposes a recommendation list beside monthly, one-time and total margins and counts, both
 * committed and overall. Recommendations is an immutable list that is replaced whole through its
 * setter, every count is typed decimal, and LoadAsync is cancellable.
 */
using System.Collections.Immutable;
using System.ComponentModel;

namespace EveryDollar.Domains.SmartMoney.Models;

public interface IRecommendationsModel : INotifyPropertyChanged
{
	ImmutableList<IRecommendationModel> Recommendations { get; set; }

	decimal CommittedMonthlyMargin { get; }

	decimal CommittedOneTimeMargin { get; }

	decimal CommittedTotalMargin { get; }

	decimal CommittedMonthlyRecommendationsCount { get; }

	decimal CommittedOneTimeRecommendationsCount { get; }

	decimal MonthlyMargin { get; }

	decimal OneTimeMargin { get; }

	decimal TotalMargin { get; }
	
	decimal MonthlyRecommendationsCount { get; }
	
	decimal OneTimeRecommendationsCount { get; }
	
	Task LoadAsync(CancellationToken cancellationToken);
}
