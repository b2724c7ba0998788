/*
 * Drives an expandable panel that shows a snowball debt's status, payments and payoff date. It
 * listens to both the item and the budget and maps each changed property name to an action that
 * re-raises dependent computed properties and recomputes the status and recommendation texts.
 * Colours are derived inside the text and expansion setters, so most colour changes follow text
 * changes. The subscriptions are released only in Dispose.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Domains.Budget.Models;
using EveryDollar.Domains.Budget.Models.BudgetItems;
using Lorrivik.DesignSystem.Mobile.Symbols;
using System.ComponentModel;

namespace EveryDollar.Domains.Budget.ViewModels.BudgetItem;

public class DebtStatusExpanderViewModel : ObservableObject, IDisposable
{
    private const string OnTrackText = "On Track";
    private const string OffTrackText = "Off Track";
    private const string PaidOffText = "Paid Off";
    private const string StayOnTrackText = " to stay on track";
    private const string MinPaymentText = " min payment";

    private readonly IBudgetModel budgetModel;
    private readonly ISnowballDebtBudgetItemModel budgetItem;
    /// <summary>
    /// Keyed by property names from both the item and the budget, and shared by both handlers.
    /// </summary>
    private readonly Dictionary<string, Action> propertyChangeActions;
    private bool isExpanded;
    /// <summary>
    /// Starts at the collapsed colour so that it matches isExpanded being false before any toggle.
    /// </summary>
    private RdsColors expanderColor = RdsColors.CoolGray4;
    /// <summary>
    /// The status and recommended colours start at their defaults and are first assigned when the
    /// constructor's text calls change the texts from empty.
    /// </summary>
    private RdsColors statusColor;
    private RdsColors recommendedColor;
    private string statusText = string.Empty;
    private string recommendedText = string.Empty;

    public DebtStatusExpanderViewModel(IBudgetModel budgetModel, ISnowballDebtBudgetItemModel budgetItem)
    {
        this.budgetModel = budgetModel;
        this.budgetItem = budgetItem;
        propertyChangeActions = CreatePropertyActions();
        this.budgetItem.PropertyChanged += OnBudgetItemPropertyChanged;
        this.budgetModel.PropertyChanged += OnBudgetPropertyChanged;
        ExpanderTappedCommand = new RelayCommand(ToggleExpander);

        // Both backing texts start empty, so these calls always change them and therefore also set
        // the first status and recommended colours.
        SetStatusText();
        SetRecommendedText();
    }

    public decimal RecommendedPayment => budgetItem.RecommendedPayment ?? 0;
    public DateTime? PayoffDate => budgetItem.PayoffDate;
    public decimal MinimumPayment => budgetItem.MinimumPayment;
    /// <summary>
    /// Clamped at zero. For example, a recommendation of 150 with a minimum of 100 gives 50, and a
    /// null recommendation gives 0 rather than -100.
    /// </summary>
    public decimal ExtraPayment => Math.Max(0, (budgetItem.RecommendedPayment ?? 0) - budgetItem.MinimumPayment);

    public RdsColors ExpanderColor { get => expanderColor; private set => SetProperty(ref expanderColor, value); }
    public RdsColors RecommendedColor { get => recommendedColor; private set => SetProperty(ref recommendedColor, value); }
    public RdsColors StatusColor { get => statusColor; private set => SetProperty(ref statusColor, value); }

    public string RecommendedText
    {
        get => recommendedText;
        set
        {
            // Colour is recomputed when the text actually changes; the actions below also
            // recompute it when the on-track state may change.
            if (SetProperty(ref recommendedText, value))
            {
                SetRecommendedColor();
            }
        }
    }

    public string StatusText
    {
        get => statusText;
        internal set
        {
            if (SetProperty(ref statusText, value))
            {
                SetStatusColor();
            }
        }
    }

    public bool IsExpanded
    {
        get => isExpanded;
        internal set
        {
            if (SetProperty(ref isExpanded, value))
            {
                SetExpanderColor();
            }
        }
    }

    public IRelayCommand ExpanderTappedCommand { get; }
    public bool IsEstimatedPayOffVisible => !IsPaidOff && PayoffDate is not null;
    public bool IsPaidOff => budgetItem.IsPaidOff;
    /// <summary>
    /// The smallest debt is on track when at least the recommendation is planned, and any other
    /// debt only when exactly the recommendation is planned. Planning 150 against 100 is on track
    /// for the smallest debt and off track for the rest.
    /// </summary>
    public bool IsOnTrack => !IsSmallestDebt ? budgetItem.PlannedAmount == budgetItem.RecommendedPayment : budgetItem.PlannedAmount >= budgetItem.RecommendedPayment;
    /// <summary>
    /// The panel can open unless the debt is paid off with nothing planned.
    /// </summary>
    public bool IsExpandEnabled => !budgetItem.IsPaidOff || budgetItem.PlannedAmount != 0;
    public bool IsSmallestDebt => budgetItem == budgetModel.SmallestDebt;
    public bool HasExtraPayment => budgetItem.RecommendedPayment != budgetItem.MinimumPayment;

    public void Dispose()
    {
        budgetItem.PropertyChanged -= OnBudgetItemPropertyChanged;
        budgetModel.PropertyChanged -= OnBudgetPropertyChanged;

        GC.SuppressFinalize(this);
    }

    private void SetExpanderColor() =>
        ExpanderColor = IsExpanded ? RdsColors.Blue9 : RdsColors.CoolGray4;

    /// <summary>
    /// A paid-off debt shows the on-track colour even if the planned amount does not match the
    /// recommendation.
    /// </summary>
    private void SetStatusColor() =>
        StatusColor = budgetItem.IsPaidOff || IsOnTrack ? RdsColors.GreenCyan3 : RdsColors.RedViolet5;

    private void SetRecommendedColor() =>
        RecommendedColor = IsOnTrack ? RdsColors.BlueIndigo3 : RdsColors.RedViolet5;

    private void SetStatusText() =>
        StatusText = budgetItem.IsPaidOff ? PaidOffText : IsOnTrack ? OnTrackText : OffTrackText;

    /// <summary>
    /// Non-smallest debts whose recommendation equals their minimum show the minimum-payment
    /// suffix; every other debt shows the stay-on-track suffix.
    /// </summary>
    private void SetRecommendedText() =>
        RecommendedText = IsSmallestDebt || HasExtraPayment ? StayOnTrackText : MinPaymentText;

    /// <summary>
    /// Only names found in the shared table cause work; the sender is not checked.
    /// </summary>
    private void OnBudgetItemPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName is { } propertyName && propertyChangeActions.TryGetValue(propertyName, out var action))
        {
            action.Invoke();
        }
    }

    private void OnBudgetPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName is { } propertyName && propertyChangeActions.TryGetValue(propertyName, out var action))
        {
            action.Invoke();
        }
    }

    /// <summary>
    /// Each entry raises the computed properties that depend on the changed source, then refreshes
    /// texts. Colours update through the text setters, and the recommended colour also wherever
    /// IsOnTrack may change, since its text does not follow IsOnTrack.
    /// </summary>
    private Dictionary<string, Action> CreatePropertyActions() =>
        new()
        {
            {
                nameof(ISnowballDebtBudgetItemModel.IsPaidOff), () =>
                {
                    OnPropertyChanged(nameof(IsPaidOff));
                    OnPropertyChanged(nameof(IsExpandEnabled));
                    OnPropertyChanged(nameof(IsEstimatedPayOffVisible));
                    SetStatusText();
                }
            },
            {
                nameof(ISnowballDebtBudgetItemModel.PayoffDate), () =>
                {
                    OnPropertyChanged(nameof(PayoffDate));
                    OnPropertyChanged(nameof(IsEstimatedPayOffVisible));
                }
            },
            {
                nameof(ISnowballDebtBudgetItemModel.PlannedAmount), () =>
                {
                    OnPropertyChanged(nameof(IsExpandEnabled));
                    OnPropertyChanged(nameof(IsOnTrack));
                    SetStatusText();
                    // Called even when the status text stays the same, because the recommended
                    // text never depends on the planned amount.
                    SetRecommendedColor();
                }
            },
            {
                nameof(ISnowballDebtBudgetItemModel.RecommendedPayment), () =>
                {
                    OnPropertyChanged(nameof(RecommendedPayment));
                    OnPropertyChanged(nameof(IsOnTrack));
                    OnPropertyChanged(nameof(HasExtraPayment));
                    OnPropertyChanged(nameof(ExtraPayment));

                    SetStatusText();
                    SetRecommendedText();
                    SetRecommendedColor();
                }
            },
            {
                nameof(ISnowballDebtBudgetItemModel.MinimumPayment), () =>
                {
                    OnPropertyChanged(nameof(MinimumPayment));
                    OnPropertyChanged(nameof(HasExtraPayment));
                    OnPropertyChanged(nameof(ExtraPayment));

                    // The status text is not refreshed here because IsOnTrack does not read the
                    // minimum payment.
                    SetRecommendedText();
                }
            },
            {
                nameof(IBudgetModel.SmallestDebt), () =>
                {
                    OnPropertyChanged(nameof(IsOnTrack));

                    SetStatusText();
                    SetRecommendedText();
                    SetRecommendedColor();
                }
            },
        };

    /// <summary>
    /// The flip goes through the IsExpanded setter so that the expander colour updates with it.
    /// </summary>
    private void ToggleExpander() =>
        IsExpanded = !isExpanded;
}
