/*
 * Exposes the guides module list and whether to show the guides primer, reading both straight from
 * shared models and forwarding their change notifications so bindings refresh. The constructor
 * subscribes to both models' PropertyChanged events and Dispose detaches them. Both models are
 * registered as singletons, so a page instance that is never disposed stays referenced by them.
 */
using System.ComponentModel;
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Domains.SmartMoney.Models;

namespace EveryDollar.Domains.SmartMoney.ViewModels;

public sealed class GuidesPageViewModel : ObservableObject, IDisposable
{
    private readonly IModulesModel modulesModel;
    private readonly ISmartMoneyOnboardingModel smartMoneyOnboardingModel;

    public GuidesPageViewModel(
        IModulesModel modulesModel,
        ISmartMoneyOnboardingModel smartMoneyOnboardingModel)
    {
        this.modulesModel = modulesModel;
        this.smartMoneyOnboardingModel = smartMoneyOnboardingModel;

        this.modulesModel.PropertyChanged += OnModulesModelPropertyChanged;
        this.smartMoneyOnboardingModel.PropertyChanged += OnSmartMoneyOnboardingModelPropertyChanged;
    }

    public bool ShouldShowGuidesPrimer => smartMoneyOnboardingModel.ShouldShowGuidesPrimer;

    /// <summary>
    /// Returns the model's own list instance, not a copy, so bindings see whatever list the model
    /// currently holds.
    /// </summary>
    public List<IModuleModel> Modules => modulesModel.Modules;

    public void SelectModule(IModuleModel module)
    {
        modulesModel.SelectModule(module);
    }

    public void Dispose()
    {
        modulesModel.PropertyChanged -= OnModulesModelPropertyChanged;
        smartMoneyOnboardingModel.PropertyChanged -= OnSmartMoneyOnboardingModelPropertyChanged;
    }

    private void OnModulesModelPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(IModulesModel.Modules))
        {
            OnPropertyChanged(nameof(Modules));
        }
    }

    private void OnSmartMoneyOnboardingModelPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Both property names re-raise ShouldShowGuidesPrimer, so a change to the seen flag alone
        // still makes bindings re-read the primer flag.
        if (e.PropertyName is nameof(ISmartMoneyOnboardingModel.ShouldShowGuidesPrimer)
            or nameof(ISmartMoneyOnboardingModel.HasSeenGuidesPrimerPage))
        {
            OnPropertyChanged(nameof(ShouldShowGuidesPrimer));
        }
    }
}
