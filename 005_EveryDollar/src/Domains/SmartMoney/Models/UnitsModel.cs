/*
 * Finds units through the prompt sentiment repository and the modules model, and exposes three
 * results: a fixed getting started unit, the next unit to work on, and a selected unit.
 * SelectedUnit can be set from a module already in memory, by module and unit slug, or by unit
 * URI. The two fetching paths log an event and throw SmartMoneyGetUnitException on failure, which
 * leaves the previous value in place. LoadNextUnitAsync reloads the modules model before it
 * chooses.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Events;
using EveryDollar.Domains.SmartMoney.Exceptions;
using EveryDollar.Domains.SmartMoney.Services;
using Lorrivik.Logging.Core;

namespace EveryDollar.Domains.SmartMoney.Models;

public class UnitsModel : ObservableObject, IUnitsModel
{
    private readonly IModulesModel modulesModel;
    private readonly IPromptSentimentRepository promptSentimentRepository;

    private IUnitModel? gettingStartedUnit;
    private IUnitModel? nextUnit;
    private IUnitModel? selectedUnit;

    public UnitsModel(
        IModulesModel modulesModel,
        IPromptSentimentRepository promptSentimentRepository)
    {
        this.modulesModel = modulesModel;
        this.promptSentimentRepository = promptSentimentRepository;
    }

    public IUnitModel? GettingStartedUnit
    {
        get => this.gettingStartedUnit;
        private set => this.SetProperty(ref this.gettingStartedUnit, value);
    }

    public IUnitModel? NextUnit
    {
        get => this.nextUnit;
        private set => this.SetProperty(ref this.nextUnit, value);
    }

    public IUnitModel? SelectedUnit
    {
        get => this.selectedUnit;
        private set => this.SetProperty(ref this.selectedUnit, value);
    }

    public void ClearSelectedUnit() => this.SelectedUnit = null;

    public void LoadUnit(IModuleModel module, string unitSlug)
    {
        // Searches the given module's units in memory; if no unit has that slug, SelectedUnit
        // becomes null.
        this.SelectedUnit = module.Units.Find(u => u.Slug == unitSlug);
    }

    public async Task LoadUnitAsync(string moduleSlug, string unitSlug, CancellationToken cancellationToken)
    {
        this.SelectedUnit = await this.GetUnitAsync(moduleSlug, unitSlug, cancellationToken);
    }

    public async Task LoadUnitAsync(Uri unitUri, CancellationToken cancellationToken)
    {
        this.SelectedUnit = await this.GetUnitAsync(unitUri, cancellationToken);
    }

    public async Task LoadGettingStartedUnitAsync(CancellationToken cancellationToken)
    {
        // Module slug and unit slug are fixed, so this always requests the same unit.
        this.GettingStartedUnit = await this.GetUnitAsync(
            "getting-started",
            "getting-started-guide",
            cancellationToken);
    }

    public async Task LoadNextUnitAsync(CancellationToken cancellationToken)
    {
        await this.modulesModel.LoadAsync(cancellationToken);

        // Modules are checked in list order: with A complete and B and C incomplete, B is chosen.
        // When every module is complete, NextUnit becomes null.
        var nextModule = this.modulesModel.Modules.Find(module => !module.IsComplete);
        if (nextModule == null)
        {
            this.NextUnit = null;
            return;
        }

        this.NextUnit = await this.GetFirstIncompleteUnitAsync(nextModule, cancellationToken);
    }

    private async Task<IUnitModel> GetUnitAsync(string moduleSlug, string unitSlug, CancellationToken cancellationToken)
    {
        var result = await this.promptSentimentRepository.GetUnitAsync(moduleSlug, unitSlug, cancellationToken);
        if (!result.IsSuccessful)
        {
            // The message names both slugs. It is logged as an informational event together with
            // the status code and error text, and it is also used for the thrown exception.
            var message = $"Failed to get unit with module slug {moduleSlug} and unit slug {unitSlug}.";

            new SmartMoneyGetUnitCancelledEvent
            {
                Message = message,
                SourceStatusCode = result.StatusCode,
                SourceErrorMessage = result.Error ?? "no source error message supplied"
            }.LogInformational();

            throw new SmartMoneyGetUnitException(message);
        }

        return result.Data!;
    }

    private async Task<IUnitModel> GetUnitAsync(Uri unitUri, CancellationToken cancellationToken)
    {
        var result = await this.promptSentimentRepository.GetUnitAsync(unitUri, cancellationToken);
        if (!result.IsSuccessful)
        {
            var message = $"Failed to get unit {unitUri}.";

            new SmartMoneyGetUnitCancelledEvent
            {
                Message = message,
                SourceStatusCode = result.StatusCode,
                SourceErrorMessage = result.Error ?? "no source error message supplied"
            }.LogInformational();

            throw new SmartMoneyGetUnitException(message);
        }
        
        return result.Data!;
    }

    private async Task<IUnitModel?> GetFirstIncompleteUnitAsync(IModuleModel module, CancellationToken cancellationToken)
    {
        var result = await this.promptSentimentRepository.GetModuleAsync(module.Slug, cancellationToken);
        // Units come from the module fetched again by slug, not from the listed module, and the
        // first incomplete one is returned: units u1 complete and u2 incomplete give u2, and none
        // incomplete gives null.
        return result.Data!.Units.Find(u => !u.IsComplete);
    }
}
