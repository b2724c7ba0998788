/*
 * Describes one learning unit: its takings, time estimate, completion state and current prompt. It
 * moves through prompts with GoBackAsync, StartAsync and SubmitPromptAsync, none of which takes a
 * cancellation token.
 */
using System.ComponentModel;
using EveryDollar.Domains.SmartMoney.Models.Prompts;

namespace EveryDollar.Domains.SmartMoney.Models;

public interface IUnitModel : INotifyPropertyChanged
{
    string Id { get; }
	string Title { get; }
	string ModuleSlug { get; }
	string Slug { get; }
	List<ITakingModel> Takings { get; }
	string Description { get; }
	TimeSpan TimeEstimate { get; }
	string StartUri { get; }
	IPromptModel Prompt { get; }
    bool IsComplete { get; }
    string ImageUri { get; }

    Task GoBackAsync();
    Task StartAsync();
    Task SubmitPromptAsync();
}
