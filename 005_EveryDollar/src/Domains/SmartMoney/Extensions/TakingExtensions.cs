/*
 * Converts taking contracts into taking models by copying the external id and the start and finish
 * times; the list overload maps each contract in order.
 */
using EveryDollar.Domains.SmartMoney.Models;
using Lorrivik.SelsaRa.MobileBff.Client.Contracts.PromptSentiment;

namespace EveryDollar.Domains.SmartMoney.Extensions;

public static class TakingExtensions
{
    public static List<ITakingModel> ToModels(this IEnumerable<TakingContract> contracts)
    {
        return contracts.Select(ToModel).ToList();
    }

    public static ITakingModel ToModel(this TakingContract contract)
    {
        return new TakingModel
        {
            ExternalId = contract.ExternalId,
            StartedAt = contract.StartedAt,
            FinishedAt = contract.FinishedAt
        };
    }
}
