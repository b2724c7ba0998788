/*
 * Describes the debt scoreboard component: empty and loading flags, preformatted text for the
 * margin, the debt-free date and recommendations, and an async refresh.
 */
using System.Threading.Tasks;

namespace EveryDollar.Domains.Dashboard.ViewModels.Components;

public interface IDebtScoreboardComponentViewModel : IDashboardComponentViewModel
{
    bool IsEmptyDebtSnowball { get; }
    string MarginThisMonthText { get; }
    bool IsLoading { get; }
    string DebtFreeDateText { get; }
    string CompletedRecommendationsText { get; }
    string CommittedRecommendationsText { get; }

    Task RefreshModelDataAndPropertiesAsync();
}
