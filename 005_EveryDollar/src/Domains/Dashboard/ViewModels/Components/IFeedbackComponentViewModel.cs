/*
 * Describes the feedback component, which navigates to the feedback page asynchronously.
 */
using System.Threading.Tasks;

namespace EveryDollar.Domains.Dashboard.ViewModels.Components;

public interface IFeedbackComponentViewModel : IDashboardComponentViewModel
{
    Task GoToFeedbackPageAsync();
}
