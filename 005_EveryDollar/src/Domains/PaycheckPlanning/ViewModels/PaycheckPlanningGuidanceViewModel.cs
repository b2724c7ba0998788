using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Domains.PaycheckPlanning.Models;

namespace EveryDollar.Domains.PaycheckPlanning.ViewModels;

/// <summary>
/// The paycheck planning walkthrough card: the current step's icon and text, the starting buffer
/// entered on its step, and the buttons each step shows.
/// </summary>
public partial class PaycheckPlanningGuidanceViewModel : ObservableObject
{
    private readonly IPaycheckPlanningGuidanceModel guidanceModel;
    private readonly IBudgetBufferModel budgetBufferModel;
    private decimal buffer;

    public PaycheckPlanningGuidanceViewModel(IPaycheckPlanningGuidanceModel guidanceModel, IBudgetBufferModel budgetBufferModel)
    {
        this.guidanceModel = guidanceModel;
        this.budgetBufferModel = budgetBufferModel;
        // Buffer is a local copy of the saved amount; typing changes only this copy until Next
        // saves it.
        buffer = budgetBufferModel.Amount;
        // An empty property name tells bindings that every property may have changed, so all
        // step-driven texts and visibilities refresh on any guidance change.
        this.guidanceModel.PropertyChanged += (_, _) => OnPropertyChanged(string.Empty);
    }

    public bool IsGuidanceActive => guidanceModel.IsGuidanceActive;

    public GuidanceStep CurrentStep => guidanceModel.CurrentStep;

    public string Icon => CurrentStep == GuidanceStep.SafeToSpendStep ? "safe_to_spend" : "paycheck_planning";

    public string Title => CurrentStep switch
    {
        GuidanceStep.ShowMe => "Plan your paychecks",
        GuidanceStep.StepTwo => "What's in your account?",
        GuidanceStep.SafeToSpendStep => "Safe to Spend",
        GuidanceStep.Completed => "You're all set!",
        _ => "Paycheck Planning",
    };

    public string SubText => CurrentStep switch
    {
        GuidanceStep.ShowMe => "See when each paycheck covers each expense this month.",
        GuidanceStep.StepTwo => "Enter the money you have before your next paycheck.",
        GuidanceStep.SafeToSpendStep => "Show what is safe to spend on each budget item based on your plan.",
        GuidanceStep.Completed => "Your plan updates as your budget changes.",
        _ => "Move expenses to the paycheck that will fund them.",
    };

    public decimal Buffer
    {
        get => buffer;
        set => SetProperty(ref buffer, value);
    }

    public bool IsShowMeButtonVisible => CurrentStep == GuidanceStep.ShowMe;

    /// <summary>
    /// Back and Next show on every step between ShowMe and Completed, including any step without
    /// its own title.
    /// </summary>
    public bool IsBackNextButtonsVisible => CurrentStep != GuidanceStep.ShowMe && CurrentStep != GuidanceStep.Completed;

    public bool IsNotNowButtonVisible => CurrentStep == GuidanceStep.ShowMe;

    public void ShowGuidance() => guidanceModel.ActivateGuidance();

    public Task HideGuidance() => guidanceModel.CloseGuidanceAsync();

    /// <summary>
    /// On the buffer step the entered amount is saved before moving on.
    /// </summary>
    [RelayCommand]
    private async Task NextAsync(CancellationToken cancellationToken)
    {
        if (CurrentStep == GuidanceStep.StepTwo)
        {
            // Saved before advancing, so a failed save throws and leaves the walkthrough on this
            // step.
            await budgetBufferModel.SaveAsync(Buffer, cancellationToken);
        }

        await guidanceModel.AdvanceStepAsync(cancellationToken);
    }

    /// <summary>
    /// Back never saves, so a buffer typed on StepTwo stays unsaved until Next runs on that step.
    /// </summary>
    [RelayCommand]
    private Task BackAsync(CancellationToken cancellationToken) => guidanceModel.BackStepAsync(cancellationToken);
}
