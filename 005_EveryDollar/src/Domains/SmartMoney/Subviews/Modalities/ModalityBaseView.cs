using CommunityToolkit.Mvvm.Input;
using EveryDollar.Domains.SmartMoney.Models.Prompts;
using EveryDollar.Domains.SmartMoney.ViewModels;
using EveryDollar.Shared.ErrorHandling;
using Microsoft.Maui.Controls;

namespace EveryDollar.Domains.SmartMoney.Subviews.Modalities;

/// <summary>
/// Abstract base class for modality-specific input views in the Smart Money unit flow.
/// </summary>
/// <typeparam name="T">The prompt model type this view handles.</typeparam>
public abstract class ModalityBaseView<T> : ContentView, IDisposable where T : IPromptModel
{
    /// <summary>
    /// Tracks whether this instance has been disposed, used to diagnose UAF bugs.
    /// </summary>
    protected bool IsDisposed;

    /// <summary>
    /// The parent unit view model, captured during binding context resolution.
    /// Available in lifecycle methods (including Dispose) even after BindingContext is cleared.
    /// </summary>
    protected UnitViewModel? UnitViewModel;

    /// <summary>
    /// The prompt model cast to the specific type for this modality.
    /// </summary>
    protected T? Prompt;

    /// <summary>
    /// Initializes the modality base view with shared commands.
    /// </summary>
    protected ModalityBaseView()
    {
        // By default, AsyncRelayCommand reports CanExecute false while a submit is still running,
        // so repeated taps do not submit twice.
        NextCommand = new AsyncRelayCommand(GoToNextPromptAsync);
    }

    /// <summary>
    /// Gets the command to advance to the next prompt after answering the current one.
    /// </summary>
    public IAsyncRelayCommand NextCommand { get; }

    /// <inheritdoc/>
    protected override async void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();

        // Async void method could continue after DisposeModalityView and manipulate a disposed MAUI view causing UAF
        if (IsDisposed) return;

        // If the context is some other type, or the prompt is not a T, the cached fields keep
        // their previous values.
        if(BindingContext is UnitViewModel unitViewModel && unitViewModel.Prompt is T prompt)
        {
            UnitViewModel = unitViewModel;
            Prompt = prompt;
            // Overrides see UnitViewModel and Prompt already populated.
            await SetupAsync();
            // Rebinding to the prompt raises OnBindingContextChanged again. The context is then a
            // T rather than a UnitViewModel, so the check above fails and setup does not run a
            // second time. Child bindings resolve against the prompt from here on.
            BindingContext = Prompt;
        }
    }

    /// <summary>
    /// Called after the prompt model is available. Override for modality-specific setup.
    /// </summary>
    protected virtual Task SetupAsync()
    {
        return Task.CompletedTask;
    }

    /// <inheritdoc/>
    public void Dispose()
    {
        // This flag must be set before Dispose(true), because clearing BindingContext there raises
        // OnBindingContextChanged again, and the early return relies on the flag already being
        // true.
        IsDisposed = true;
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Releases managed references held by this view.
    /// </summary>
    /// <param name="disposing">True when called from <see cref="Dispose()"/>.</param>
    protected virtual void Dispose(bool disposing)
    {
        if(disposing)
        {
            Prompt = default;
            UnitViewModel = null;
            BindingContext = null;
        }
    }

    /// <summary>
    /// Submits the current answer via the cached <see cref="UnitViewModel"/>. Uses the cached
    /// reference so this works even after Dispose clears BindingContext.
    /// </summary>
    protected async Task GoToNextPromptAsync()
    {
        // Once disposed we cannot touch bindings or UI, bail before invoking submit.
        if (IsDisposed || UnitViewModel is null) return;

        // Exceptions from the submit go to the shared handler rather than escaping the command.
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
        {
            await UnitViewModel.SubmitAsync();
        });
    }
}
