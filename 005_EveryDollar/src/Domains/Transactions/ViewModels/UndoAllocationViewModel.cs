/*
 * Runs a status banner for tracking a transaction to a budget item, with an undo action.
 * TrackTransactionAsync resets the banner, shows it in a processing state and awaits the model,
 * switching to an error look if that throws, then starts a dismiss timer. The undo command hides
 * the banner on success, or shows the error with a shorter timer. Hiding is shared between the
 * timer callback, which does nothing while an operation runs, and the private IsTracking setter,
 * which hides the banner at the end of an operation only if the stored timer task has already
 * completed without being cancelled.
 */
using System.ComponentModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Domains.Transactions.Models;
using Lorrivik.DesignSystem.Mobile.Symbols;

namespace EveryDollar.Domains.Transactions.ViewModels;

public class UndoAllocationViewModel : ObservableObject, IDisposable
{
    /// <summary>
    /// Delays are in milliseconds: 4000 after a track finishes, 2000 after a failed undo.
    /// </summary>
    private const int DismissDelayMilliseconds = 4000;
    private const int ErrorDismissDelayMilliseconds = 2000;
    private const string TrackingText = "Tracking...";
    private const string UndoingText = "Undoing...";

    private readonly IUndoAllocationModel model;
    /// <summary>
    /// Maps model property names to re-raise actions; names missing from the table are ignored.
    /// </summary>
    private readonly Dictionary<string, Action> propertyChangeActions;

    private RdsColors statusColor = RdsColors.Green;
    private RdsColors statusBackgroundColor = RdsColors.GreenLight;
    private bool isVisible;
    private bool isErrorState;
    private string processingText = string.Empty;
    private bool isProcessing;
    private bool isTracking;

    /// <summary>
    /// Holds the continuation of the latest dismiss delay, which the IsTracking setter inspects.
    /// </summary>
    private Task timerTask = Task.CompletedTask;
    /// <summary>
    /// Cancelled by ResetValues and replaced by each timer reset, so a stale delay cannot hide a
    /// newer banner.
    /// </summary>
    private CancellationTokenSource cancellationTokenSource = new();

    public UndoAllocationViewModel(IUndoAllocationModel model)
    {
        this.model = model;
        propertyChangeActions = CreatePropertyActions();
        this.model.PropertyChanged += OnModelPropertyChanged;
        UndoAllocationCommand = new AsyncRelayCommand(UndoTransactionAsync);
    }

    public IAsyncRelayCommand UndoAllocationCommand { get; }

    public RdsColors StatusColor
    {
        get => statusColor;
        private set => SetProperty(ref statusColor, value);
    }

    public RdsColors StatusBackgroundColor
    {
        get => statusBackgroundColor;
        private set => SetProperty(ref statusBackgroundColor, value);
    }

    public bool IsVisible
    {
        get => isVisible;
        private set => SetProperty(ref isVisible, value);
    }

    public bool IsErrorState
    {
        get => isErrorState;
        internal set
        {
            // Recolours and re-raises IsTracked only when the value actually changes.
            if (SetProperty(ref isErrorState, value))
            {
                OnPropertyChanged(nameof(IsTracked));
                SetStatusColors();
            }
        }
    }

    public bool IsProcessing
    {
        get => isProcessing;
        internal set
        {
            if (SetProperty(ref isProcessing, value))
            {
                OnPropertyChanged(nameof(IsTracked));
            }
        }
    }
    public string ProcessingText
    {
        get => processingText;
        private set => SetProperty(ref processingText, value);
    }

    /// <summary>
    /// True once an operation has ended without error. For example, processing false and error
    /// false gives true.
    /// </summary>
    public bool IsTracked => !IsProcessing && !IsErrorState;

    public string BudgetItemLabel => model.BudgetItemLabel;

    public decimal Amount => model.Amount;

    public string Merchant => model.Merchant;

    private bool IsTracking
    {
        set
        {
            // Repeated values are ignored, so only a real start or end of an operation is acted
            // on.
            if (isTracking == value)
            {
                return;
            }

            isTracking = value;
            // Covers a timer that ran out while the operation was still going: its callback
            // skipped the hide, so ending the operation hides the banner now. A pending or
            // cancelled timer leaves the decision to the timer.
            if (!isTracking && timerTask is { IsCompleted: true, IsCanceled: false })
            {
                IsVisible = false;
            }
        }
    }

    public async Task TrackTransactionAsync(
        string transactionId,
        string budgetId,
        string budgetItemId,
        string budgetItemLabel,
        CancellationToken cancellationToken)
    {
        // Cancels any pending dismiss from an earlier banner before this one is shown.
        ResetValues();
        try
        {
            IsTracking = true;
            IsVisible = true;
            IsProcessing = true;
            ProcessingText = TrackingText;

            await model.TrackTransactionAsync(transactionId, budgetId, budgetItemId, budgetItemLabel, cancellationToken);
        }
        catch (Exception)
        {
            // Exceptions are caught here, so a failed track shows the red banner instead of
            // reaching the caller.
            IsErrorState = true;
        }
        finally
        {
            IsProcessing = false;
            // The timer starts before IsTracking is cleared, so the setter sees a pending timer
            // and leaves the banner up for the full delay.
            ResetDimsissTimer(DismissDelayMilliseconds);
            IsTracking = false;
        }
    }

    public void Dispose()
    {
        model.PropertyChanged -= OnModelPropertyChanged;
        GC.SuppressFinalize(this);
    }

    private async Task UndoTransactionAsync(CancellationToken cancellationToken)
    {
        try
        {
            IsTracking = true;
            IsProcessing = true;
            ProcessingText = UndoingText;

            await model.UndoTransactionAsync(cancellationToken);
            
            // A successful undo hides the banner at once, without a timer. IsProcessing stays true
            // until the next ResetValues.
            IsVisible = false;
        }
        catch (Exception)
        {
            IsErrorState = true;
            IsProcessing = false;
            // On failure the banner stays up in red and hides after the shorter delay.
            ResetDimsissTimer(ErrorDismissDelayMilliseconds);
        }
        finally
        {
            IsTracking = false;
        }
    }

    private void ResetValues()
    {
        cancellationTokenSource.Cancel();
        IsProcessing = false;
        IsErrorState = false;
        ProcessingText = string.Empty;
        SetStatusColors();
    }

    private void SetStatusColors()
    {
        StatusColor = IsErrorState ? RdsColors.Red : RdsColors.Green;
        StatusBackgroundColor = IsErrorState ? RdsColors.RedLight : RdsColors.GreenLight;
    }

    private void OnModelPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName is { } propertyName && propertyChangeActions.TryGetValue(propertyName, out Action? action))
        {
            action();
        }
    }

    private Dictionary<string, Action> CreatePropertyActions() =>
        new()
        {
            { nameof(BudgetItemLabel), () => OnPropertyChanged(nameof(BudgetItemLabel)) },
            { nameof(Amount), () => OnPropertyChanged(nameof(Amount)) },
            { nameof(Merchant), () => OnPropertyChanged(nameof(Merchant)) },
        };

    private void ResetDimsissTimer(int delayMs)
    {
        // Cancels the previous delay before starting a new one, so only the latest timer can hide
        // the banner.
        cancellationTokenSource.Cancel();
        cancellationTokenSource = new CancellationTokenSource();
        timerTask = Task.Delay(delayMs, cancellationTokenSource.Token)
                .ContinueWith(OnTimerElapsed, TaskContinuationOptions.OnlyOnRanToCompletion);
    }

    private void OnTimerElapsed(Task task, object? state)
    {
        // Kept as a guard, although with OnlyOnRanToCompletion this method only runs after the
        // full delay.
        // While tracking or undoing, the IsTracking setter decides when the banner hides.
        if (task.IsCanceled || isTracking)
        {
            return;
        }

        // Reached only when this delay was not cancelled and no track or undo is running.
        IsVisible = false;
    }
}
