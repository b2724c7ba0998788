/*
 * Loads the list of available modules and tracks which one is selected. LoadAsync replaces Modules
 * or throws SmartMoneyModuleException; SelectModule only accepts a module already in that list.
 */
using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Domains.SmartMoney.Exceptions;
using EveryDollar.Domains.SmartMoney.Services;

namespace EveryDollar.Domains.SmartMoney.Models;

public class ModulesModel : ObservableObject, IModulesModel
{
    private readonly IPromptSentimentRepository promptSentimentRepository;
    private IModuleModel? selectedModule;
    private List<IModuleModel> modules = [];

    public ModulesModel(IPromptSentimentRepository promptSentimentRepository)
    {
        this.promptSentimentRepository = promptSentimentRepository;
    }

    public List<IModuleModel> Modules
    {
        get => modules;
        private set
        {
            SetProperty(ref modules, value);
            // IsStarted is computed from Modules, so it is re-announced on every assignment, even
            // when SetProperty saw no change.
            OnPropertyChanged(nameof(IsStarted));
        }
    }

    public IModuleModel? SelectedModule
    {
        get => selectedModule;
        private set => SetProperty(ref selectedModule, value);
    }

    /// <summary>
    /// True when any module has a StartedAt; an empty list gives false.
    /// </summary>
    public bool IsStarted => Modules.Exists(module => module.StartedAt != null);


    public async Task LoadAsync(CancellationToken cancellationToken)
    {
        var result = await promptSentimentRepository.GetAvailableModulesAsync(cancellationToken);

        if (!result.IsSuccessful)
        {
            throw new SmartMoneyModuleException("Failed to load modules.");
        }

        Modules = result.Data;
    }

    public void SelectModule(IModuleModel module)
    {
        // A module that is not in the current list is ignored, and the previous selection stays.
        if (!modules.Contains(module))
        {
            return;
        }

        SelectedModule = module;
    }
}
