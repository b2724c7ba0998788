/*
 * Declares a single yes-or-no check for whether rating criteria are met.
 */
namespace EveryDollar.Domains.Budget.Services.Budget;

public interface IRatingAlertService
{
    bool IsRatingCriteriaMet();
}
