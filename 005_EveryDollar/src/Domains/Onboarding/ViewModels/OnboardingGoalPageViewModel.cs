/*
 * Keeps the onboarding goal the user picks and records that onboarding was shown. The selection
 * command sets SelectedGoal, which raises change notification; saving writes only a flag to the
 * settings repository, separate from the selection.
 */
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Common;
using EveryDollar.Domains.Onboarding.Models;

namespace EveryDollar.Domains.Onboarding.ViewModels;

public sealed class OnboardingGoalPageViewModel : ObservableObject
{
    private readonly ISettingsRepository settingsRepository;

    private OnboardingGoal? selectedGoal;

    public OnboardingGoalPageViewModel(ISettingsRepository settingsRepository)
    {
        SelectionCommand = new RelayCommand<OnboardingGoal>(OnSelectionCommand);
        this.settingsRepository = settingsRepository;
    }

    public IRelayCommand<OnboardingGoal> SelectionCommand { get; }

    public OnboardingGoal? SelectedGoal
    {
        get => this.selectedGoal;
        // SetProperty raises PropertyChanged only when the value differs, so picking the same goal
        // again notifies no one.
        set => this.SetProperty(ref this.selectedGoal, value);
    }

    public async Task SaveOnboardingCompleteAsync()
    {
        await this.settingsRepository.SetPreviouslyShownOnboarding(true);
    }

    private void OnSelectionCommand(OnboardingGoal arg)
    {
        // Going through the property, not the field, is what notifies bound views.
        this.SelectedGoal = arg;
    }
}
