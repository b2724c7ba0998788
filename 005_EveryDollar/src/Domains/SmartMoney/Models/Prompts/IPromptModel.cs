/*
 * Describes one prompt in a unit: its ids, type, title and body, the slugs that place it, the
 * back-button and progress flags, the progress counts and its completion. Validation errors are
 * reported through INotifyDataErrorInfo.
 */
using System.ComponentModel;

namespace EveryDollar.Domains.SmartMoney.Models.Prompts;

public interface IPromptModel : INotifyPropertyChanged, INotifyDataErrorInfo
{
    string Id { get; }
    string UnitTakingExternalId { get; }
    PromptType Type { get; }
    string Title { get; }
    string Body { get; }
    string Slug { get; }
    string ModuleSlug { get; }
    string UnitSlug { get; }
    bool IsBackButtonShown { get; }
    bool IsProgressShown { get; }
    int CurrentProgress { get; }
    int TotalProgress { get; }
    bool Complete { get; }
}
