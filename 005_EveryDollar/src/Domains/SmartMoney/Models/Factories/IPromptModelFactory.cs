/*
 * Builds a prompt model asynchronously from module and unit slugs and a nullable prompt contract.
 */
using EveryDollar.Domains.SmartMoney.Models.Prompts;
using Lorrivik.SelsaRa.MobileBff.Client.Contracts.PromptSentiment;

namespace EveryDollar.Domains.SmartMoney.Models.Factories;

public interface IPromptModelFactory
{
	Task<IPromptModel> CreateAsync(string moduleSlug, string unitSlug, PromptContract? promptContract);
}
