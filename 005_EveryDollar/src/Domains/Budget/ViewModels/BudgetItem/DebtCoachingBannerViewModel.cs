/*
 * Chooses the coaching message shown on a snowball debt and keeps it current. It subscribes to
 * change events from both the budget and the item, and routes each property name through one
 * lookup table to recompute the text pair. The subscriptions hold this object alive from the
 * models, so Dispose must be called to detach them.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Domains.Budget.Models;
using EveryDollar.Domains.Budget.Models.BudgetItems;
using System.ComponentModel;

namespace EveryDollar.Domains.Budget.ViewModels.BudgetItem;

public class DebtCoachingBannerViewModel : ObservableObject, IDisposable
{
    private const string SmallestDebtText = "This is your smallest debt.";
    private const string SmallestDebtSubText = " Focus on paying it off first!";
    private const string IrsText = "Pay off IRS debt first";
    private const string IrsSubText = " even if it's not the smallest.";
    private const string ExtraPaymentText = "Use some of your remaining extra";
    private const string ExtraPaymentSubText = " to start paying off this debt.";
    private const string MinimumPaymentText = "Pay the minimum on this debt";
    private const string MinimumPaymentSubText = " while paying off your smallest.";

    private readonly IBudgetModel budgetModel;
    private readonly ISnowballDebtBudgetItemModel budgetItem;
    /// <summary>
    /// A single table serves both event handlers, so a property name from either source triggers
    /// the same action.
    /// </summary>
    private readonly Dictionary<string, Action> propertyChangeActions;

    private string guidanceLabelSubtext = string.Empty;
    private string guidanceLabelText = string.Empty;

    public DebtCoachingBannerViewModel(IBudgetModel budgetModel, ISnowballDebtBudgetItemModel budgetItem)
    {
        this.budgetModel = budgetModel;
        this.budgetItem = budgetItem;

        propertyChangeActions = CreatePropertyActions();
        this.budgetModel.PropertyChanged += OnBudgetPropertyChanged;
        this.budgetItem.PropertyChanged += OnBudgetItemPropertyChanged;

        // Sets the initial text, because no change event has fired yet when the constructor runs.
        SetGuidanceLabel();
    }

    public string LearnMoreUrl =>
        IsIrsDebt
            ? "https://www.budgetcoach.example/debt/tax-debt-relief"
            : "https://www.budgetcoach.example/debt/what-debt-do-i-pay-off-first";

    public string GuidanceLabelText { get => guidanceLabelText; set => SetProperty(ref guidanceLabelText, value); }
    public string GuidanceLabelSubtext { get => guidanceLabelSubtext; set => SetProperty(ref guidanceLabelSubtext, value); }

    /// <summary>
    /// Both operands are interfaces, so this compares references: the item must be the very
    /// instance the budget reports as smallest.
    /// </summary>
    private bool IsSmallestDebt => budgetItem == budgetModel.SmallestDebt;
    private bool IsIrsDebt => budgetItem.DebtType == DebtType.IRS;
    /// <summary>
    /// RecommendedPayment is nullable, so a null recommendation against a minimum of 50 compares as
    /// unequal and counts as having extra payment.
    /// </summary>
    private bool HasExtraPayment => budgetItem.RecommendedPayment != budgetItem.MinimumPayment;

    public void Dispose()
    {
        budgetModel.PropertyChanged -= OnBudgetPropertyChanged;
        budgetItem.PropertyChanged -= OnBudgetItemPropertyChanged;

        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Checks run in order, and IRS debt takes precedence whether or not it is the smallest. A
    /// non-IRS debt that is not the smallest gets the minimum-payment text when its recommendation
    /// equals its minimum, and the extra-payment text otherwise.
    /// </summary>
    private void SetGuidanceLabel() =>
        (GuidanceLabelText, GuidanceLabelSubtext) = IsSmallestDebt && IsIrsDebt
            ? (IrsText, IrsSubText)
            : IsSmallestDebt
                ? (SmallestDebtText, SmallestDebtSubText)
                : IsIrsDebt
                    ? (IrsText, IrsSubText)
                    : !HasExtraPayment
                        ? (MinimumPaymentText, MinimumPaymentSubText)
                        : (ExtraPaymentText, ExtraPaymentSubText);

    private Dictionary<string, Action> CreatePropertyActions() =>
        new()
        {
            { nameof(ISnowballDebtBudgetItemModel.MinimumPayment), SetGuidanceLabel },
            { nameof(ISnowballDebtBudgetItemModel.DebtType), SetGuidanceLabel },
            { nameof(IsSmallestDebt), SetGuidanceLabel },
            { nameof(ISnowballDebtBudgetItemModel.RecommendedPayment), SetGuidanceLabel },
            { nameof(IBudgetModel.SmallestDebt),
                () =>
                {
                    // IsSmallestDebt is computed, so the budget's change has to be re-raised under
                    // this name for bindings to refresh.
                    OnPropertyChanged(nameof(IsSmallestDebt));
                    SetGuidanceLabel();
                }
            },
        };

    private void OnBudgetPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName is { } propertyName && propertyChangeActions.TryGetValue(propertyName, out var action))
        {
            // Names with no entry in the table are ignored.
            action.Invoke();
        }
    }

    private void OnBudgetItemPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName is { } propertyName && propertyChangeActions.TryGetValue(propertyName, out var action))
        {
            action.Invoke();
        }
    }
}
