/*
 * Maps module contracts into module models, sharing one prompt sentiment repository across each
 * module and passing it down to every unit. The module's slug is also handed to the unit mapping,
 * so units know which module they belong to.
 */
using System.Collections.Generic;
using System.Linq;
using EveryDollar.Domains.SmartMoney.Models;
using EveryDollar.Domains.SmartMoney.Services;
using Lorrivik.SelsaRa.MobileBff.Client.Contracts.PromptSentiment;

namespace EveryDollar.Domains.SmartMoney.Extensions
{
    public static class ModuleExtensions
    {
        /// <summary>
        /// Select keeps the input order, so the models come out in the same order as the contracts.
        /// A null list throws ArgumentNullException from Select.
        /// </summary>
        public static List<IModuleModel> ToModels(this List<ModuleContract> contracts, IPromptSentimentRepository repo)
        {
            return contracts.Select(c => c.ToModel(repo)).ToList();
        }

        /// <summary>
        /// The repository goes into the ModuleModel constructor and on to each unit, so every
        /// object built from one call shares the same repository instance.
        /// </summary>
        public static IModuleModel ToModel(this ModuleContract contract, IPromptSentimentRepository repo)
        {
            // Units is the only nested mapping. It depends on contract.Units being non-null and
            // receives the module slug alongside the repository.
            return new ModuleModel(repo)
            {
                Title = contract.Title,
                Slug = contract.Slug,
                Description = contract.Description,
                PreviewDescription = contract.PreviewDescription,
                ImageUri = contract.ImageUri,
                PreviewImageUri = contract.PreviewImageUri,
                Background = contract.Background,
                StartedAt = contract.StartedAt,
                FinishedAt = contract.FinishedAt,
                ProgressCurrent = contract.ProgressCurrent,
                ProgressTotal = contract.ProgressTotal,
                Units = contract.Units.ToModels(repo, contract.Slug)
            };
        }
    }
}
