/*
 * Wraps the BFF client's module, unit and prompt calls and turns each reply into a
 * RepositoryResult. On success the result carries the status code and a model built from the
 * returned data; on failure it carries false, the status code and the client's error. Module and
 * unit data are mapped by extension methods that receive this repository. Prompt replies from
 * starting a unit, answering or going back are built by the prompt model factory from the module
 * and unit slugs. Each client call gets a new CorrelationVector.
 */
using EveryDollar.Common;
using EveryDollar.Domains.SmartMoney.Extensions;
using EveryDollar.Domains.SmartMoney.Models;
using EveryDollar.Domains.SmartMoney.Models.Factories;
using EveryDollar.Domains.SmartMoney.Models.Prompts;
using Microsoft.CorrelationVector;
using Lorrivik.SelsaRa.MobileBff.Client;

namespace EveryDollar.Domains.SmartMoney.Services;

public class PromptSentimentRepository(IPromptModelFactory promptModelFactory, IBffClient bffClient) : IPromptSentimentRepository
{
    private readonly IPromptModelFactory promptModelFactory = promptModelFactory;
    private readonly IBffClient bffClient = bffClient;

    public async Task<RepositoryResult<List<IModuleModel>>> GetAvailableModulesAsync(CancellationToken cancellationToken)
    {
        var result = await bffClient.GetAvailableModulesAsync(new CorrelationVector(), cancellationToken);
        // The null-forgiving Data access assumes a successful result always has a body; the
        // repository itself is handed to ToModels along with the data.
        return result.IsSuccessful
            ? new(result.StatusCode, result.Data!.ToModels(this))
            : new(false, result.StatusCode, result.Error);
    }

    public async Task<RepositoryResult<IModuleModel>> GetModuleAsync(string slug, CancellationToken cancellationToken)
    {
        var result = await bffClient.GetModuleAsync(slug, new CorrelationVector(), cancellationToken);
        return result.IsSuccessful
            ? new(result.StatusCode, result.Data!.ToModel(this))
            : new(false, result.StatusCode, result.Error);
    }

    public async Task<RepositoryResult<IUnitModel>> GetUnitAsync(string moduleSlug, string unitSlug, CancellationToken cancellationToken)
    {
        var result = await bffClient.GetUnitAsync(moduleSlug, unitSlug, new CorrelationVector(), cancellationToken);
        return result.IsSuccessful
            ? new(result.StatusCode, result.Data!.ToModel(this))
            : new(false, result.StatusCode, result.Error);
    }

    /// <summary>
    /// Same unit lookup as the slug overload, but the client resolves the unit from a full URI.
    /// </summary>
    public async Task<RepositoryResult<IUnitModel>> GetUnitAsync(Uri unitUri, CancellationToken cancellationToken)
    {
        var result = await bffClient.GetUnitAsync(unitUri, new CorrelationVector(), cancellationToken);
        return result.IsSuccessful
            ? new(result.StatusCode, result.Data!.ToModel(this))
            : new(false, result.StatusCode, result.Error);
    }

    /// <summary>
    /// Differs from answering only in the contract built from the prompt; it shares the private
    /// submit path, so the server's reply becomes the next prompt model.
    /// </summary>
    public async Task<RepositoryResult<IPromptModel>> GoBackAsync(IPromptModel prompt, CancellationToken cancellationToken)
    {
        var promptResponseBody = prompt.ToGoBackContract();
        return await SubmitPromptAsync(prompt.ModuleSlug, prompt.UnitSlug, prompt.Id, promptResponseBody, cancellationToken);
    }

    public async Task<RepositoryResult<IPromptModel>> StartUnitAsync(string moduleSlug, string unitSlug, CancellationToken cancellationToken)
    {
        var result = await bffClient.StartUnitAsync(moduleSlug, unitSlug, new CorrelationVector(), cancellationToken);
        // The factory is awaited only on success, and it gets the slugs passed in here because the
        // returned data is used together with them.
        return result.IsSuccessful
            ? new(result.StatusCode, await promptModelFactory.CreateAsync(moduleSlug, unitSlug, result.Data!))
            : new(false, result.StatusCode, result.Error);
    }

    public async Task<RepositoryResult<IPromptModel>> SubmitPromptAsync(IPromptModel prompt, CancellationToken cancellationToken)
    {
        var promptResponseBody = prompt.ToContract();
        return await SubmitPromptAsync(prompt.ModuleSlug, prompt.UnitSlug, prompt.Id, promptResponseBody, cancellationToken);
    }

    /// <summary>
    /// Shared by answering and going back; promptId may be null and is passed to the client
    /// unchanged.
    /// </summary>
    private async Task<RepositoryResult<IPromptModel>> SubmitPromptAsync(
        string moduleSlug, string unitSlug, string? promptId, Lorrivik.SelsaRa.MobileBff.Client.Contracts.PromptSentiment.IPromptResponseContract promptResponseBody, CancellationToken cancellationToken)
    {
        var result = await bffClient.SubmitPromptAsync(moduleSlug, unitSlug, promptId, promptResponseBody, new CorrelationVector(), cancellationToken);
        return result.IsSuccessful
            ? new(result.StatusCode, await promptModelFactory.CreateAsync(moduleSlug, unitSlug, result.Data!))
            : new(false, result.StatusCode, result.Error);
    }
}
