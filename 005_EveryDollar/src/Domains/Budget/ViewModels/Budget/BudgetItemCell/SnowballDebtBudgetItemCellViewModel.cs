/*
 * Cell for a snowball-plan debt that adds guidance on top of the due-date cell: a smallest-debt
 * indicator and on-track and off-track labels. Each is hidden while debt guidance is off or the
 * debt is paid off. Three sources drive these values: item changes come through the base override,
 * the budget model reports which debt is smallest, and app features toggle guidance. Each source
 * raises notifications for the computed properties, and Dispose unhooks the two extra
 * subscriptions before the base cleanup.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using EveryDollar.Common;
using EveryDollar.Domains.Budget.Models;
using EveryDollar.Domains.Budget.Models.BudgetItems;
using EveryDollar.Domains.Budget.ViewModels.Budget;
using Lorrivik.DesignSystem.Mobile.Symbols;

namespace EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell;

public class SnowballDebtBudgetItemCellViewModel : DueDateBudgetItemCellViewModelBase, ISnowballDebtBudgetItemCellViewModel
{
    private const string StayOnTrackText = " to stay on track";
    private const string MinPaymentText = " min payment";

    private readonly Func<DateTime> todayProvider;
    private readonly ISnowballDebtBudgetItemModel budgetItemModel;
    private readonly IBudgetModel budgetModel;
    private readonly IAppFeatures appFeatures;
    private bool disposed;

    /// <summary>
    /// Item property names whose change can alter guidance visibility, label text or paid-off
    /// state. They are matched as plain strings against the name the base passes in.
    /// </summary>
    private readonly HashSet<string> propertiesToReactTo = new()
    {
        "PlannedAmount",
        "HasExtraPayment",
        "RecommendedPayment",
        "IsPaidOff"
    };

    public SnowballDebtBudgetItemCellViewModel(
        ISnowballDebtBudgetItemModel budgetItemModel,
        IBudgetModel budgetModel,
        IBudgetViewStateViewModel budgetViewStateViewModel,
        IAppFeatures appFeatures,
        DateTime? today = default)
        : base(budgetItemModel, budgetViewStateViewModel)
    {
        // When no date is given, DateTime.Today is read on every call, so CanDelete follows the
        // clock.
        todayProvider = () => today ?? DateTime.Today;
        this.budgetItemModel = budgetItemModel;
        this.budgetModel = budgetModel;
        this.budgetModel.PropertyChanged += BudgetModelOnPropertyChanged;
        this.appFeatures = appFeatures;
        this.appFeatures.PropertyChanged += AppFeaturesOnPropertyChanged;
    }

    public bool IsPaidOff => SnowballDebt.IsPaidOff;

    public decimal? RecommendedPayment => SnowballDebt.RecommendedPayment;

    public bool IsSmallestDebtIndicatorVisible => CanShowElements() && IsSmallestDebt();

    public bool IsOffTrackLabelVisible => CanShowElements() && !IsOnTrack();

    public bool IsOnTrackLabelVisible => CanShowElements() && IsOnTrack();

    /// <summary>
    /// An inactive debt never counts as a favorite, whatever the base decides.
    /// </summary>
    public override bool IsFavorite => budgetItemModel.IsActive && base.IsFavorite;

    public bool IsActive => SnowballDebt.IsActive;

    /// <summary>
    /// The smallest debt, or any debt with an extra payment, gets the stay-on-track text. Every
    /// other debt gets the minimum-payment text.
    /// </summary>
    public string OffTrackLabel => IsSmallestDebt() || SnowballDebt.HasExtraPayment ? StayOnTrackText : MinPaymentText;

    public RdsColors LabelTextColor => IsPaidOff ? RdsColors.Announcement : RdsColors.SurfaceContent;

    /// <summary>
    /// Compares the item's budget month with the first day of the current month. Items from the
    /// current month or a later one can be deleted; items from an earlier month cannot.
    /// </summary>
    public override bool CanDelete => BudgetItemModel.BudgetMonth >= Dates.GetStartOfMonth(todayProvider());

    private ISnowballDebtBudgetItemModel SnowballDebt => (ISnowballDebtBudgetItemModel)BudgetItemModel;

    /// <summary>
    /// After the guidance notifications, base handling still runs for every property name.
    /// </summary>
    protected override void OnBudgetItemPropertyChanged(string propertyName)
    {
        if (propertiesToReactTo.Contains(propertyName))
        {
            NotifyElementsVisibility();
            OnPropertyChanged(nameof(OffTrackLabel));
            OnPropertyChanged(nameof(IsPaidOff));
        }

        base.OnBudgetItemPropertyChanged(propertyName);
    }

    /// <summary>
    /// The disposed flag stops a second call from unsubscribing again or repeating the base
    /// cleanup.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposed)
        {
            return;
        }

        if (disposing)
        {
            appFeatures.PropertyChanged -= AppFeaturesOnPropertyChanged;
            budgetModel.PropertyChanged -= BudgetModelOnPropertyChanged;
        }

        disposed = true;
        base.Dispose(disposing);
    }

    private bool IsOnTrack()
    {
        // The smallest debt is on track at or above the recommendation; any other debt only on an
        // exact match. With a recommendation of 100, a planned 120 is on track only for the
        // smallest debt. A null recommendation makes both comparisons false, which counts as off
        // track.
        return IsSmallestDebt()
            ? SnowballDebt.PlannedAmount >= SnowballDebt.RecommendedPayment
            : SnowballDebt.PlannedAmount == SnowballDebt.RecommendedPayment;
    }

    private bool IsSmallestDebt()
    {
        // Identity comparison: a different debt object with equal values is not the smallest.
        return ReferenceEquals(SnowballDebt, budgetModel.SmallestDebt);
    }

    private bool CanShowElements()
    {
        return appFeatures.IsDebtGuidanceEnabled && !SnowballDebt.IsPaidOff;
    }

    private void AppFeaturesOnPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(IAppFeatures.IsDebtGuidanceEnabled))
        {
            NotifyElementsVisibility();
        }
    }

    private void BudgetModelOnPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // A new smallest debt can flip the indicator, both labels and the off-track text of every
        // debt cell.
        if (e.PropertyName == nameof(IBudgetModel.SmallestDebt))
        {
            NotifyElementsVisibility();
            OnPropertyChanged(nameof(OffTrackLabel));
        }
    }

    private void NotifyElementsVisibility()
    {
        OnPropertyChanged(nameof(IsSmallestDebtIndicatorVisible));
        OnPropertyChanged(nameof(IsOffTrackLabelVisible));
        OnPropertyChanged(nameof(IsOnTrackLabelVisible));
    }
}
