/*
 * Converts unit contracts into unit models that each hold the given prompt sentiment repository.
 * The time estimate turns from seconds into a TimeSpan, and the contract's takings become taking
 * models.
 */
using EveryDollar.Domains.SmartMoney.Models;
using EveryDollar.Domains.SmartMoney.Services;
using Lorrivik.SelsaRa.MobileBff.Client.Contracts.PromptSentiment;

namespace EveryDollar.Domains.SmartMoney.Extensions;

public static class UnitExtensions
{
    /// <summary>
    /// Every unit in the list is stamped with the moduleSlug argument instead of its own
    /// ModuleSlug.
    /// </summary>
    public static List<IUnitModel> ToModels(this List<UnitContract> contracts, IPromptSentimentRepository repo, string moduleSlug)
    {
        return contracts.Select(c => c.ToModel(repo, moduleSlug)).ToList();
    }
    
    /// <summary>
    /// Same as the public overload except that ModuleSlug comes from the caller rather than from
    /// the contract.
    /// </summary>
    private static IUnitModel ToModel(this UnitContract contract, IPromptSentimentRepository repo, string moduleSlug)
    {
        return new UnitModel(repo)
        {
            Id = contract.Id,
            Title = contract.Title,
            ModuleSlug = moduleSlug,
            Slug = contract.Slug,
            Description = contract.Description,
            TimeEstimate = TimeSpan.FromSeconds(contract.TimeEstimateSeconds),
            Takings = contract.Takings.ToModels(),
            StartUri = contract.StartUri,
            ImageUri = contract.ImageUri
        };
    }
    
    
    /// <summary>
    /// TimeEstimateSeconds of 90 gives a TimeEstimate of one minute thirty seconds.
    /// </summary>
    public static IUnitModel ToModel(this UnitContract contract, IPromptSentimentRepository repo)
    {
        return new UnitModel(repo)
        {
            Id = contract.Id,
            Title = contract.Title,
            ModuleSlug = contract.ModuleSlug,
            Slug = contract.Slug,
            Description = contract.Description,
            TimeEstimate = TimeSpan.FromSeconds(contract.TimeEstimateSeconds),
            Takings = contract.Takings.ToModels(),
            StartUri = contract.StartUri,
            ImageUri = contract.ImageUri
        };
    }
}
