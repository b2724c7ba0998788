using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Domains.PaycheckPlanning.Services;

namespace EveryDollar.Domains.PaycheckPlanning.Models;

/// <summary>
/// A class to hold the state for the paycheck planning guidance
/// </summary>
public class PaycheckPlanningGuidanceModel : ObservableObject, IPaycheckPlanningGuidanceModel
{
    private readonly IPaycheckPlanningSyncService syncService;
    private GuidanceStep currentStep;
    private bool isGuidanceActive;

    /// <summary>
    /// Initializes a new instance of the PaycheckPlanningGuidanceModel class
    /// </summary>
    /// <param name="syncService">A service for reading and writing with the key-value store</param>
    public PaycheckPlanningGuidanceModel(IPaycheckPlanningSyncService syncService)
    {
        this.syncService = syncService;
        // Both values are read synchronously from the key-value store at construction, so guidance
        // state is restored across launches.
        currentStep = this.syncService.LoadGuidanceStepFromStore();
        // Guidance starts active only when the store says the guide has not been seen yet.
        isGuidanceActive = !this.syncService.LoadHasSeenPaycheckPlanningGuideFromStore();
    }

    /// <summary>
    /// Whether or not the user has closed the paycheck planning guidance
    /// </summary>
    public bool IsGuidanceActive
    {
        get => isGuidanceActive;
        private set => SetProperty(ref isGuidanceActive, value);
    }

    /// <summary>
    /// Causes 'IsGuidanceActive' to be 'true'
    /// </summary>
    public void ActivateGuidance()
    {
        // This only shows the guidance again; it does not clear the stored "seen" flag, so the
        // next launch starts it inactive.
        IsGuidanceActive = true;
    }

    /// <summary>
    /// Closes the guidance for the user and records in the key-value store that it has been seen.
    /// </summary>
    /// <returns></returns>
    public async Task CloseGuidanceAsync()
    {
        // Hidden before the write so the UI closes immediately even if the store write is slow.
        IsGuidanceActive = false;
        // Intentional decision to not take a cancellation token, if the user closes the paycheck planning guidance we should mark it as seen for them right away
        await syncService.WriteHasSeenPaycheckPlanningGuidanceToStoreAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// The step we're currently guiding the user through.
    /// </summary>
    public GuidanceStep CurrentStep
    {
        get => currentStep;
        private set => SetProperty(ref currentStep, value);
    }

    /// <summary>
    /// Increments 'CurrentStep'
    /// </summary>
    /// <param name="cancellationToken">A token used to cancel async work</param>
    /// <returns></returns>
    public async Task AdvanceStepAsync(CancellationToken cancellationToken)
    {
        // Advancing past the last step turns on safe-to-spend and ends guidance.
        if (CurrentStep == GuidanceStep.SafeToSpendStep)
        {
            await syncService.SetSafeToSpendEnabledAsync(true, cancellationToken);
            IsGuidanceActive = false;
        }

        // From SafeToSpendStep the step wraps to AvailableFundsStep, so a later reopen starts from
        // the beginning; every other step just moves to the next enum value.
        var value = CurrentStep == GuidanceStep.SafeToSpendStep ? GuidanceStep.AvailableFundsStep : CurrentStep + 1;
        await WriteCurrentStepToStoreAsync(value);
    }

    /// <summary>
    /// Decrements the 'CurrentStep'
    /// </summary>
    /// <param name="cancellationToken">A token used to cancel async work</param>
    /// <returns></returns>
    /// <exception cref="System.InvalidOperationException">This will throw an InvalidOperationException is 'CurrentStep' is already at the beginning</exception>
    public async Task BackStepAsync(CancellationToken cancellationToken)
    {
        // AvailableFundsStep is the first step, so going back from it is rejected.
        if (CurrentStep == GuidanceStep.AvailableFundsStep)
        {
            throw new System.InvalidOperationException();
        }

        // Backing out of the last step turns safe-to-spend off and ends guidance, mirroring
        // AdvanceStepAsync.
        if (CurrentStep == GuidanceStep.SafeToSpendStep)
        {
            await syncService.SetSafeToSpendEnabledAsync(false, cancellationToken);
            IsGuidanceActive = false;
        }

        // Going back from SafeToSpendStep also resets to the first step instead of the previous
        // one.
        var value = CurrentStep == GuidanceStep.SafeToSpendStep
            ? GuidanceStep.AvailableFundsStep
            : CurrentStep - 1;
        await WriteCurrentStepToStoreAsync(value);
    }

    /// <summary>
    /// Write the current step into the key-value store and update 'CurrentStep'
    /// </summary>
    /// <param name="newStep">The step to write</param>
    /// <returns></returns>
    private async Task WriteCurrentStepToStoreAsync(GuidanceStep newStep)
    {
        // The store is written first, so CurrentStep only changes once the step has been
        // persisted; if the write throws, the step is left unchanged.
        await syncService.WriteCurrentStepToStoreAsync(newStep);
        CurrentStep = newStep;
    }
}
