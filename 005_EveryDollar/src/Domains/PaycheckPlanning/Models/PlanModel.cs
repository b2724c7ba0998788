/*
 * Keeps the paycheck plan of the selected budget month loaded. It reloads the plan when the
 * selected budget changes, when that budget's Id changes, or when a budget item's fill schedule or
 * planned amount changes. The constructor hooks the budgets model and starts
 * SwitchBudgetMonthsAsync, which moves the event subscriptions to the newly selected budget and
 * its items and then refreshes. RefreshFillPlansAsync fetches the month's plans, replaces the
 * collection and stamps the load time, with isLoading blocking overlapping loads. Item
 * subscriptions are tracked in cachedBudgetItems so they can be removed on a reset, on a month
 * switch or in Dispose.
 */
using System.ComponentModel;
using CommunityToolkit.Mvvm.ComponentModel;
using Lorrivik.Logging.Loggers.Mobile;
using EveryDollar.Common;
using EveryDollar.Domains.Budget.Models;
using EveryDollar.Domains.Budget.Models.BudgetItems;
using EveryDollar.Domains.PaycheckPlanning.Services;

namespace EveryDollar.Domains.PaycheckPlanning.Models;

public class PlanModel : ObservableObject, IPlanModel, IDisposable
{
    private readonly BatchObservableCollection<FillPlanModel> fillPlans = new();
    private readonly IBudgetsModel budgetsModel;
    private readonly IFillScheduleRepository fillScheduleRepository;
    private readonly IAppFeatures appFeatures;
    private IBudgetModel budgetModel;
    private bool isLoading;
    private bool isPlanSetup;
    private DateTime? loadCompletedDateTime;
    /// <summary>
    /// Holds the items whose PropertyChanged is hooked. A Reset collection event does not list the
    /// old items, so this list is how they get unhooked.
    /// </summary>
    private readonly List<IBudgetItemModel> cachedBudgetItems = new();

    public PlanModel(IBudgetsModel budgetsModel, IFillScheduleRepository fillScheduleRepository, IAppFeatures appFeatures)
    {
        this.budgetsModel = budgetsModel;
        this.fillScheduleRepository = fillScheduleRepository;
        this.appFeatures = appFeatures;

        this.budgetsModel.PropertyChanged += OnBudgetsModelChanged;

        // Exposed so callers can await the first load; refresh errors inside it are logged, not
        // thrown.
        InitializationTask = SwitchBudgetMonthsAsync();
    }

    public Task InitializationTask { get; }

    private async void OnBudgetsModelPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(budgetsModel.SelectedBudget))
        {
            // new budget selected
            await RefreshFillPlansAsync(CancellationToken.None);
        }
    }

    public IReadOnlyObservableCollection<FillPlanModel> FillPlans => fillPlans;

    public bool IsLoading
    {
        get => isLoading;
        set => SetProperty(ref isLoading, value);
    }

    public bool IsPlanSetup
    {
        get => isPlanSetup;
        set => SetProperty(ref isPlanSetup, value);
    }

    public DateTime? LoadCompleteDateTime
    {
        get => loadCompletedDateTime;
        set => SetProperty(ref loadCompletedDateTime, value);
    }

    /// <summary>
    /// Compares absolute amounts, so -50 and 30 give 50; returns 0 when no plans are loaded.
    /// </summary>
    public decimal MaxAmountAvailable => fillPlans.Any() ? fillPlans.Select(fillPlan => Math.Abs(fillPlan.AvailableAmount)).Max() : 0;

    public async Task RefreshFillPlansAsync(CancellationToken cancellationToken)
    {
        // A refresh that starts while another is running is dropped rather than queued, so a
        // change made mid-load is not picked up until the next trigger (a switch of month is
        // picked up by the running load, below).
        if (isLoading)
        {
            return;
        }

        // Nothing is fetched while the budget has no Id; OnBudgetModelChanged refreshes again when
        // the Id changes.
        if (budgetModel.Id == null)
        {
            return;
        }

        if (!appFeatures.IsPaycheckPlanningEnabled)
        {
            return;
        }

        IsLoading = true;

        // Captured before the await so that a month switch during the fetch can be detected
        // afterwards.
        var month = budgetModel.Month;
        RepositoryResult<IEnumerable<FillPlanModel>> result;
        try
        {
            result = await fillScheduleRepository.GetPaycheckPlan(
                Dates.GetStartOfMonth(budgetModel.Month), Dates.GetEndOfMonth(budgetModel.Month), cancellationToken);
        }
        catch
        {
            // Cleared before rethrowing, so a failed load does not block later refreshes.
            IsLoading = false;
            throw;
        }

        // The user switched months while this plan loaded and that month's refresh was dropped,
        // so the plan of the month now selected is loaded in place of this one.
        if (budgetModel.Month != month)
        {
            IsLoading = false;
            await RefreshFillPlansAsync(cancellationToken);
            return;
        }

        if (!result.IsSuccessful || result.Data == null)
        {
            IsLoading = false;
            return;
        }

        fillPlans.Reset(result.Data);
        // The plan counts as set up once any loaded plan has a non-empty fill schedule id.
        IsPlanSetup = fillPlans.Any(fillPlan => !string.IsNullOrEmpty(fillPlan.FillScheduleId));

        foreach (var fillPlanModel in FillPlans)
        {
            // Each plan gets the dates of every plan that shares its budget item; e.g. two entries
            // for one item on the 1st and the 15th both get [1st, 15th].
            fillPlanModel.Dates = FillPlans.Where(plan => plan.BudgetItemId == fillPlanModel.BudgetItemId).Select(plan => plan.Date).ToList();
        }

        // Local time, set only after a successful load.
        LoadCompleteDateTime = DateTime.Now;

        OnPropertyChanged(nameof(MaxAmountAvailable));
        // Raised even though the collection instance is unchanged, so that bindings to the
        // property read it again.
        OnPropertyChanged(nameof(FillPlans));

        IsLoading = false;
    }

    public void Dispose()
    {
        // Unhooks every subscription this model made, so the budgets model, the budget and its
        // items stop referencing it.
        budgetsModel.PropertyChanged -= OnBudgetsModelChanged;
        budgetModel.BudgetItems.CollectionChanged -= OnBudgetItemCollectionChanged;
        DisposeBudgetItems();
    }

    /// <summary>
    /// This is an async void handler, so the raiser cannot catch an exception thrown here; failures
    /// are logged instead.
    /// </summary>
    private async void OnBudgetsModelChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(budgetsModel.SelectedBudget))
        {
            try
            {
                // new budget selected
                await SwitchBudgetMonthsAsync();
            }
            catch (Exception ex)
            {
                ex.LogException();
            }
        }
    }

    private async void OnBudgetModelChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(budgetModel.Id))
        {
            try
            {
                await RefreshFillPlansAsync(CancellationToken.None);
            }
            catch (Exception ex)
            {
                ex.LogException();
            }
        }
    }

    /// <summary>
    /// Subscriptions change only for Reset, Add and Remove. A Reset event carries no items, so the
    /// budget's current items are read again.
    /// </summary>
    private void OnBudgetItemCollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
        if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Reset)
        {
            ResetBudgetItems();
        }

        if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
        {
            AddBudgetItems(e.NewItems!.OfType<IBudgetItemModel>());
        }

        if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove)
        {
            RemoveBudgetItems(e.OldItems!.OfType<IBudgetItemModel>());
        }
    }

    private void ResetBudgetItems()
    {
        DisposeBudgetItems();
        AddBudgetItems(budgetModel.BudgetItems.OfType<IBudgetItemModel>());
    }

    private async void OnBudgetItemModelChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(IBudgetItemModel.FillSchedule))
        {
            try
            {
                await RefreshFillPlansAsync(CancellationToken.None);
            }
            catch (Exception ex)
            {
                ex.LogException();
            }
        }

        if (e.PropertyName == nameof(IBudgetItemModel.PlannedAmount))
        {
            // planned amount change affects even fill rates
            var regularBudgetItemModel = sender as IBudgetItemModel;
            // The pattern also rejects a null or non-item sender. Items that have a fill schedule
            // are skipped here.
            if (regularBudgetItemModel is { FillSchedule: null })
            {
                // only refresh plan for regular budget items
                try
                {
                    await RefreshFillPlansAsync(CancellationToken.None);
                }
                catch (Exception ex)
                {
                    ex.LogException();
                }
            }
        }
    }

    private void AddBudgetItems(IEnumerable<IBudgetItemModel> budgetItems)
    {
        foreach (var budgetItem in budgetItems)
        {
            budgetItem.PropertyChanged += OnBudgetItemModelChanged;
            cachedBudgetItems.Add(budgetItem);
        }
    }

    private void RemoveBudgetItems(IEnumerable<IBudgetItemModel> budgetItems)
    {
        foreach (var budgetItem in budgetItems)
        {
            budgetItem.PropertyChanged -= OnBudgetItemModelChanged;
            cachedBudgetItems.Remove(budgetItem);
        }
    }

    private void DisposeBudgetItems()
    {
        foreach (var budgetItem in cachedBudgetItems)
        {
            budgetItem.PropertyChanged -= OnBudgetItemModelChanged;
        }
        cachedBudgetItems.Clear();
    }

    private async Task SwitchBudgetMonthsAsync()
    {
        // Detaches from the previous budget first, so that events from a month no longer selected
        // do not trigger refreshes. The budget is null only on the call from the constructor.
        if (budgetModel != null) budgetModel.BudgetItems.CollectionChanged -= OnBudgetItemCollectionChanged;
        if (budgetModel != null) budgetModel.PropertyChanged -= OnBudgetModelChanged;

        budgetModel = budgetsModel.SelectedBudget;

        budgetModel.PropertyChanged += OnBudgetModelChanged;
        budgetModel.BudgetItems.CollectionChanged += OnBudgetItemCollectionChanged;
        // Drops the old month's item subscriptions and hooks every item of the new budget.
        ResetBudgetItems();

        try
        {
            // Runs after the subscriptions have moved, so the refresh reads the newly selected
            // budget's Id and month.
            await RefreshFillPlansAsync(CancellationToken.None);
        }
        catch (Exception ex)
        {
            ex.LogException();
        }
    }
}
