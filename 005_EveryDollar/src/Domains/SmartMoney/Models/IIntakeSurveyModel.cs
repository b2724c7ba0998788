/*
 * Reports whether the intake survey is still needed. The two constants hold the module and unit
 * slugs for that survey.
 */
using System.ComponentModel;

namespace EveryDollar.Domains.SmartMoney.Models;

public interface IIntakeSurveyModel : INotifyPropertyChanged
{
    const string IntakeSurveyModuleSlug = "intake-surveys";
    const string IntakeSurveyUnitSlug = "recommendation-intake-survey";

    bool NeedsToTakeIntakeSurvey { get; }

    Task LoadAsync(CancellationToken cancellationToken);
}
