/*
 * Builds a summary of active snowball debts for the budget whose month matches the start of the
 * current month. Construction picks that budget once, subscribes to changes in its item
 * collection, and computes the debt list, the latest payoff month as text, the two balance totals
 * and a percent progress. Each change to the item collection reruns the whole computation. Dispose
 * removes the subscription.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Common;
using EveryDollar.Domains.Budget.Models;
using EveryDollar.Domains.Budget.Models.BudgetItems;
using System.Collections.Specialized;

namespace EveryDollar.Domains.SmartMoney.ViewModels;

public sealed class DebtsDashboardViewModel : ObservableObject, IDisposable
{
    private readonly IBudgetsModel budgetsModel;

    List<ISnowballDebtBudgetItemModel> debts = new();
    /// <summary>
    /// Budget for the current month, or null when no budget matches; while it is null every output
    /// keeps its default.
    /// </summary>
    IBudgetModel? currentBudget;
    string? debtFreeDateDisplayText;
    decimal totalPaidOffDebt;
    decimal totalDebt;
    double totalPayoffProgress;

    public DebtsDashboardViewModel(IBudgetsModel budgetsModel)
    {
        this.budgetsModel = budgetsModel;
        // Selecting the budget has to come first, because the debt computation reads
        // currentBudget.
        Initialize();
    }

    #region - Public properties -

    public List<ISnowballDebtBudgetItemModel> Debts
    {
        get => debts;
        private set => SetProperty(ref debts, value);
    }
    public string? DebtFreeDateDisplayText
    {
        get => debtFreeDateDisplayText;
        private set => SetProperty(ref debtFreeDateDisplayText, value);
    }
    public decimal TotalPaidOffDebt
    {
        get => totalPaidOffDebt;
        private set => SetProperty(ref totalPaidOffDebt, value);
    }
    public decimal TotalDebt
    {
        get => totalDebt;
        private set => SetProperty(ref totalDebt, value);
    }
    public double TotalPayoffProgress
    {
        get => totalPayoffProgress;
        private set => SetProperty(ref totalPayoffProgress, value);
    }

    #endregion

    public void Dispose()
    {
        // Detaches the handler, so later changes to the budget's items no longer call back into
        // this instance.
        UnsubscribeFromCurrentBudgetChanges();
    }

    void Initialize()
    {
        UpdateCurrentBudget();
        UpdateDebtData();
    }

    void UpdateDebtData()
    {
        // With no budget for this month, the properties keep their initial values: an empty list,
        // null text and zeros.
        if (currentBudget == null)
        {
            return;
        }

        if (currentBudget is { IsLoaded: false })
        {
            // The load task is discarded and not awaited, so the query below reads BudgetItems as
            // they are at this moment.
            _ = currentBudget.LoadAsync(CancellationToken.None);
        }

        // Only items that implement ISnowballDebtBudgetItemModel and are active count. A new list
        // is assigned, so Debts raises a change notification.
        Debts = currentBudget.BudgetItems
            .OfType<ISnowballDebtBudgetItemModel>()
            .Where(d => d.IsActive)
            .ToList();
        DebtFreeDateDisplayText = GetDebtFreeDateDisplayText(Debts);
        TotalDebt = Debts.Sum(d => d.OriginalBalance);
        TotalPaidOffDebt = Debts.Sum(d => d.PaidOffAmount);
        // Uses the two totals just set, so it must run after both sums.
        TotalPayoffProgress = GetTotalPayoffProgress(TotalPaidOffDebt, TotalDebt);
    }

    private void OnCurrentBudgetItemsChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        UpdateDebtData();
    }

    #region Helpers

    void UpdateCurrentBudget()
    {
        // Detaches from the previous budget before currentBudget is replaced, so no stale
        // subscription is left behind.
        UnsubscribeFromCurrentBudgetChanges();
        var currentDate = Dates.GetStartOfMonth(DateTime.Today);

        // Takes the first budget whose Month compares equal to the month start (for example, the
        // 17th becomes the 1st). When none matches, this is null.
        currentBudget = budgetsModel.Budgets.FirstOrDefault(b => b.Month.CompareTo(currentDate) == 0);
        SubscribeToCurrentBudgetChanges();

    }

    void UnsubscribeFromCurrentBudgetChanges()
    {
        if (currentBudget != null)
        {
            currentBudget.BudgetItems.CollectionChanged -= OnCurrentBudgetItemsChanged;
        }
    }

    void SubscribeToCurrentBudgetChanges()
    {
        if (currentBudget != null)
        {
            currentBudget.BudgetItems.CollectionChanged += OnCurrentBudgetItemsChanged;
        }
    }

    private string GetDebtFreeDateDisplayText(List<ISnowballDebtBudgetItemModel> debtItems)
    {
        DateTime? debtFreeDate = CalculateDebtFreeDate(debtItems);

        // Formats the date as the full month name and a four-digit year in the current culture. A
        // null date stays null.
        var resultText = debtFreeDate?.ToString("MMMM yyyy");

        // No debt with a payoff date gives an empty string instead of null.
        return resultText ?? string.Empty;
    }

    DateTime? CalculateDebtFreeDate(List<ISnowballDebtBudgetItemModel> debtItems)
    {
        // Max over nullable dates returns the latest payoff date, or null when no debt has one.
        return debtItems.Where(d => d.PayoffDate.HasValue)
            .Max(d => d.PayoffDate);
    }

    double GetTotalPayoffProgress(decimal paidOffAmount, decimal originalAmount)
    {
        // Zero paid or zero original returns 0, which also avoids dividing by zero.
        if (paidOffAmount == 0 || originalAmount == 0)
        {
            return 0;
        }

        // The ratio is capped at 1 and then scaled to a percent. For example, 2,500 of 10,000
        // gives 25, and 12,000 of 10,000 gives 100.
        double resultsPercentage = Math.Min((double)paidOffAmount / (double)originalAmount, 1) * 100;

        return resultsPercentage;
    }

    #endregion
}
