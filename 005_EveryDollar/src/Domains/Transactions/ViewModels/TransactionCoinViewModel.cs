/*
 * Runs a transaction's tracking flow. TrackBudgetItemAsync adds one allocation for the full amount
 * and saves; UndoTrack clears the allocations and saves again. Progress shows through IsTracking,
 * DidTrackingFail, DidTrackingSucceed and TrackingText. Every IsTracking change restarts a timer
 * that hides the undo banner four seconds after tracking ends. Model property changes are relayed
 * through a name-to-action map, and Dispose detaches that single subscription.
 */
using System.ComponentModel;
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Common;
using EveryDollar.Domains.Transactions.Models;

namespace EveryDollar.Domains.Transactions.ViewModels;

public class TransactionCoinViewModel : ObservableObject, ITransactionCoinViewModel
{
    /// <summary>
    /// The undo banner is hidden four seconds after IsTracking turns false, unless IsTracking
    /// changes again first.
    /// </summary>
    private const int UndoDismissalDelayMilliseconds = 4 * 1000;
    private const string Tracking = "Tracking...";
    private const string Undoing = "Undoing...";

    private readonly ITransactionModel model;
    private readonly Dictionary<string, Action> modelPropertyActions;

    private bool isUndoBannerVisible;
    private bool isTracking;
    private bool didTrackingFail;
    private bool didTrackingSucceed;
    private string lastTrackedBudgetItemName;
    private string lastTrackedAmount;
    /// <summary>
    /// Source for the pending banner-dismissal delay, replaced on every IsTracking change.
    /// </summary>
    private CancellationTokenSource cancellationTokenSource;

    private string trackingText = Tracking;

    public TransactionCoinViewModel(ITransactionModel model)
    {
        this.model = model;
        modelPropertyActions = CreateModelPropertyChangedActions();
        this.model.PropertyChanged += OnModelPropertyChanged;
    }

    /// <summary>
    /// Raised at the start of TrackBudgetItemAsync, before any state changes.
    /// </summary>
    public event EventHandler AllocatingTransaction;

    /// <summary>
    /// Raised when the save fails in either TrackBudgetItemAsync or UndoTrack.
    /// </summary>
    public event EventHandler AllocatingTransactionFailed;

    public string Id => model.Id;

    public bool AmountIsPositive => model.Amount > 0;

    public DateTime Date => model.Date;

    public string AbbreviatedAmount => model.Amount.AbbreviateCurrencySignedWithCents();

    public string Merchant => model.Merchant ?? string.Empty;

    public bool IsUndoBannerVisible
    {
        get => isUndoBannerVisible;
        set => SetProperty(ref isUndoBannerVisible, value);
    }

    public bool IsTracking
    {
        get => isTracking;
        set
        {
            if (SetProperty(ref isTracking, value))
            {
                OnTrackingChanged();
            }
        }
    }

    public bool DidTrackingFail
    {
        get => didTrackingFail;
        set => SetProperty(ref didTrackingFail, value);
    }

    public bool DidTrackingSucceed
    {
        get => didTrackingSucceed;
        set => SetProperty(ref didTrackingSucceed, value);
    }

    public string LastTrackedAmount
    {
        get => lastTrackedAmount;
        private set => SetProperty(ref lastTrackedAmount, value);
    }

    public string LastTrackedBudgetItemName
    {
        get => lastTrackedBudgetItemName;
        private set => SetProperty(ref lastTrackedBudgetItemName, value);
    }

    public string TrackingText
    {
        get => trackingText;
        private set => SetProperty(ref trackingText, value);
    }

    public async Task TrackBudgetItemAsync(
        string budgetId,
        string budgetItemId,
        string budgetItemName,
        CancellationToken cancellationToken)
    {
        try
        {
            // Resets the outcome flags and shows the banner before saving, so an earlier result is
            // not shown during this attempt.
            AllocatingTransaction?.Invoke(this, EventArgs.Empty);
            TrackingText = Tracking;
            IsTracking = true;
            DidTrackingFail = false;
            DidTrackingSucceed = false;
            IsUndoBannerVisible = true;
            var transaction = model.GetTransaction();
            // The new allocation covers the whole transaction amount under the chosen budget item.
            transaction.Allocations.Add(new()
            {
                BudgetId = budgetId,
                BudgetItemId = budgetItemId,
                Label = budgetItemName,
                Amount = model.Amount
            });

            await model.SaveAsync(transaction, cancellationToken);

            // Custom format with literal dollar signs: 1234.5 gives "+$1,234.50", -12 gives
            // "-$12.00" and zero gives "$0.00".
            LastTrackedAmount = $"{transaction.Amount:+$#,0.00;-$#,0.00;$#0.00}";
            LastTrackedBudgetItemName = budgetItemName;
            DidTrackingSucceed = true;
        }
        catch (Exception)
        {
            // Any exception, cancellation included, is reported through the event and
            // DidTrackingFail instead of being rethrown.
            AllocatingTransactionFailed?.Invoke(this, EventArgs.Empty);
            DidTrackingFail = true;
        }
        finally
        {
            // Clearing IsTracking starts the banner dismissal delay through OnTrackingChanged.
            IsTracking = false;
        }
    }

    public async Task UndoTrack(CancellationToken cancellationToken)
    {
        try
        {
            TrackingText = Undoing;
            IsTracking = true;
            DidTrackingSucceed = false;
            var transaction = model.GetTransaction();
            // Removes every allocation on the transaction, not only the one added by
            // TrackBudgetItemAsync.
            transaction.Allocations.Clear();

            await model.SaveAsync(transaction, cancellationToken);
            // Hidden here only on success. On failure the banner stays until the delay started in
            // the finally block hides it.
            IsUndoBannerVisible = false;
        }
        catch (Exception)
        {
            // DidTrackingFail is not set on this path, so only the event reports the failure.
            AllocatingTransactionFailed?.Invoke(this, EventArgs.Empty);
        }
        finally
        {
            IsTracking = false;
        }
    }

    public void Dispose()
    {
        model.PropertyChanged -= OnModelPropertyChanged;
        GC.SuppressFinalize(this);
    }

    private void OnModelPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName is null)
        {
            return;
        }

        if (modelPropertyActions.TryGetValue(e.PropertyName, out var action))
        {
            action();
        }
    }

    private Dictionary<string, Action> CreateModelPropertyChangedActions()
    {
        return new()
        {
            {
                nameof(ITransactionModel.Amount), () =>
                {
                    OnPropertyChanged(nameof(AbbreviatedAmount));
                    OnPropertyChanged(nameof(AmountIsPositive));
                }
            },
            {
                nameof(ITransactionModel.Merchant), () => OnPropertyChanged(nameof(Merchant))
            },
            {
                nameof(ITransactionModel.Date), () => OnPropertyChanged(nameof(Date))
            }
        };
    }

    private void OnTrackingChanged()
    {
        // Cancelling the previous source stops an earlier scheduled hide, so the banner stays if
        // tracking restarts during the delay.
        cancellationTokenSource?.Cancel();
        cancellationTokenSource = new();

        if (!IsTracking)
        {
            // The continuation is skipped if the token is cancelled before the delay completes.
            Task.Delay(UndoDismissalDelayMilliseconds).ContinueWith(
                _ => IsUndoBannerVisible = false, cancellationTokenSource.Token);
        }
    }
}
