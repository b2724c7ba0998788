/*
 * Keeps one budget item's planned, remaining and tracked amounts, progress ratios and status in
 * step with the allocations that belong to it. At construction it hands the item's allocations to
 * a shared allocation sync service, copies back the ones matching its id with the newest date
 * first, and then listens to that shared collection and to each allocation's Amount changes.
 * Derived classes supply the remaining, tracked and progress formulas, which
 * UpdateAmountsAndProgress runs in a fixed order after computing the funded amount and the
 * allocation sum. Save methods call the budget repository, keep the value the server returns, and
 * throw BudgetItemUpdateException on failure. Dispose detaches every handler, and the copy
 * constructor disposes the item it copies.
 */
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Common;
using EveryDollar.Domains.Budget.Exceptions.Budget;
using EveryDollar.Domains.Budget.Extensions;
using EveryDollar.Domains.Budget.Services;
using EveryDollar.Shared.Allocations.Models;
using EveryDollar.Shared.Allocations.Services;
using EveryDollar.Shared.ErrorHandling;
using Lorrivik.SelsaRa.Budget.Client.Contracts;

namespace EveryDollar.Domains.Budget.Models.BudgetItems;

public abstract class BudgetItemModelBase : ObservableObject, IBudgetItemModel
{
    /// <summary>
    /// Owns the collection shared by all budget items; every item subscribes to it and picks out
    /// its own allocations by BudgetItemId.
    /// </summary>
    protected readonly IAllocationSyncService AllocationSyncService;
    private readonly int groupOrder;
    /// <summary>
    /// This item's allocations, kept sorted by Date from newest to oldest; after construction only
    /// ProcessNewItems and ProcessOldItems change it.
    /// </summary>
    private readonly BatchObservableCollection<AllocationModel> allocations;
    private decimal remainingAmount;
    private decimal plannedAmount;
    private decimal trackedAmount;
    private decimal allocationAmountSummed;
    private double plannedAmountProgress;
    private double spentAmountProgress;
    private double remainingAmountProgress;
    /// <summary>
    /// Makes a repeated Dispose a no-op, so handlers are detached only once.
    /// </summary>
    private bool disposed;
    private bool isFavorite;
    private string? label;
    private string? note;
    private int sortOrder;
    private BudgetItemStatus status;
    private FillSchedule? fillSchedule;
    /// <summary>
    /// GetAmountFunded calls this on every recompute to decide which fill rates count as funded.
    /// </summary>
    internal Func<DateTime> TodayProvider { get; set; }

    /// <summary>
    /// Each hook receives the freshly summed allocation amount.
    /// </summary>
    protected abstract decimal GetAmountRemaining(decimal allocationAmountSummed);

    protected abstract decimal GetAmountTracked(decimal allocationAmountSummed);

    protected abstract double GetPlannedAmountProgress(decimal allocationAmountSummed);

    protected abstract double GetSpentAmountProgress(decimal allocationAmountSummed);

    /// <summary>
    /// Called after SpentAmountProgress has been set, so implementations may read that property.
    /// </summary>
    protected abstract double GetRemainingAmountProgress();

    /// <summary>
    /// Any action other than Add or Remove, such as Reset, Move or Replace, throws. Items that
    /// belong to other budget items are ignored, and the totals are recomputed once per event, not
    /// once per item.
    /// </summary>
    private void AllocationsOnCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        if (e.Action != NotifyCollectionChangedAction.Add && e.Action != NotifyCollectionChangedAction.Remove)
        {
            throw new NotSupportedException($"Action `{e.Action}` is not supported");
        }
        var newAllocationsAdded = ProcessNewItems(e.NewItems);
        var oldAllocationsRemoved = ProcessOldItems(e.OldItems);
        if (newAllocationsAdded || oldAllocationsRemoved)
        {
            UpdateAmountsAndProgress();
        }
    }

    /// <summary>
    /// Only Amount affects the totals; a change to an allocation's Date does not move it within the
    /// sorted list.
    /// </summary>
    private void AllocationOnPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == "Amount")
        {
            UpdateAmountsAndProgress();
        }
    }

    /// <summary>
    /// Detaches the Amount handler from each matching allocation and removes it. Returns true only
    /// if at least one allocation belonged to this item.
    /// </summary>
    private bool ProcessOldItems(IEnumerable? oldItems)
    {
        if (oldItems is null) { return false; }
        var amountsChanged = false;
        foreach (AllocationModel oldAllocation in oldItems)
        {
            if (oldAllocation.BudgetItemId == Id)
            {
                oldAllocation.PropertyChanged -= AllocationOnPropertyChanged;
                allocations.Remove(oldAllocation);
                amountsChanged = true;
            }
        }
        return amountsChanged;
    }

    /// <summary>
    /// Merges incoming allocations into the list without breaking its newest-first order. The batch
    /// is sorted newest first, so the insert position only moves forward. Example with existing
    /// days [20, 10] and new days [15, 5]: 15 goes in at index 1, giving [20, 15, 10]; the scan for
    /// 5 then starts at index 1 and reaches the end, so 5 is appended.
    /// </summary>
    private bool ProcessNewItems(IEnumerable? newItems)
    {
        if (newItems is null) { return false; }
        var index = 0;
        var amountsChanged = false;
        foreach (var newAllocation in newItems.Cast<AllocationModel>()
                     .OrderByDescending(a => a.Date))
        {
            if (newAllocation.BudgetItemId == Id)
            {
                newAllocation.PropertyChanged += AllocationOnPropertyChanged;
                // Skips only entries with a strictly later date, so a new allocation is placed
                // ahead of existing ones with the same date.
                while (allocations.Count > index && allocations[index].Date > newAllocation.Date) { index++; }
                if (allocations.Count == index) { allocations.Add(newAllocation); } else { allocations.Insert(index, newAllocation); }
                amountsChanged = true;
            }
        }
        return amountsChanged;
    }

    /// <summary>
    /// Builds the item from server contracts. The chained constructor wires up the allocations
    /// before any field here is set. The computed amounts are not calculated by this constructor's
    /// own statements.
    /// </summary>
    protected BudgetItemModelBase(BudgetItemContract budgetItem, BudgetGroupContract budgetGroup,
        IBudgetRepository budgetRepository, IAllocationSyncService allocationSyncService,
        IAppFeatures appFeatures, int position, DateTime budgetMonth, int groupPosition, FillSchedule? fillschedule, DateTime? today = null) :
        this(budgetItem.Id.ToString(), budgetRepository,allocationSyncService, appFeatures, budgetItem.Allocations.Select(AllocationModelExtensions.ToModel))
    {
        // The lambda reads DateTime.Today on each call unless a fixed today was passed, so the
        // funded amount follows the clock.
        TodayProvider = () => today ?? DateTime.Today;
        BudgetMonth = budgetMonth;
        Id = budgetItem.Id.ToString();
        BudgetId = budgetItem.BudgetId;
        GroupId = budgetItem.GroupId.ToString();
        GroupName = budgetGroup.Label;
        // Assigned to the field, not the property, so the setter's recompute does not run during
        // construction.
        plannedAmount = budgetItem.PlannedAmount;
        // A null label from the contract becomes an empty string.
        label = budgetItem.Label ?? string.Empty;
        isFavorite = budgetItem.IsFavorite;
        note = budgetItem.Note;
        FillSchedule = fillschedule;
        SortOrder = position;
        groupOrder = groupPosition;
    }

    /// <summary>
    /// Copies another item's state, including its already computed amounts, then disposes the
    /// source so that only the new instance reacts to shared allocation events.
    /// </summary>
    protected BudgetItemModelBase(BudgetItemModelBase budgetItem) :
        this(budgetItem.Id, budgetItem.BudgetRepository, budgetItem.AllocationSyncService, budgetItem.AppFeatures, budgetItem.Allocations)
    {
        TodayProvider = budgetItem.TodayProvider;
        BudgetId = budgetItem.BudgetId;
        Id = budgetItem.Id;
        BudgetMonth = budgetItem.BudgetMonth;
        GroupId = budgetItem.GroupId;
        GroupName = budgetItem.GroupName;
        sortOrder = budgetItem.SortOrder;
        groupOrder = budgetItem.GroupOrder;
        plannedAmount = budgetItem.PlannedAmount;
        label = budgetItem.Label;
        isFavorite = budgetItem.IsFavorite;
        remainingAmount = budgetItem.RemainingAmount;
        trackedAmount = budgetItem.TrackedAmount;
        plannedAmountProgress = budgetItem.PlannedAmountProgress;
        spentAmountProgress = budgetItem.SpentAmountProgress;
        remainingAmountProgress = budgetItem.RemainingAmountProgress;
        note = budgetItem.Note;
        FillSchedule = budgetItem.FillSchedule;
        FundedAmount = budgetItem.FundedAmount;
        // Runs last, after every value has been read from the source; the source then stops
        // listening to the shared collection.
        budgetItem.Dispose();
    }

    /// <summary>
    /// Gives this item's allocations to the sync service, then builds the local list from what the
    /// service holds for this id afterwards. The cast throws if AppFeatures does not implement
    /// INotifyPropertyChanged.
    /// </summary>
    private BudgetItemModelBase(string id, IBudgetRepository budgetRepository,
        IAllocationSyncService allocationSyncService, IAppFeatures appFeatures, IEnumerable<AllocationModel> budgetItemAllocations)
    {
        BudgetRepository = budgetRepository;
        AllocationSyncService = allocationSyncService;
        AppFeatures = appFeatures;
        ((INotifyPropertyChanged)AppFeatures).PropertyChanged += AppFeaturesOnPropertyChanged;

        // Any CollectionChanged raised by this update happens before the subscription below, so
        // this constructor does not process it twice.
        AllocationSyncService.UpdateBudgetItemAllocations(id, budgetItemAllocations.ToList());
        var allocations = AllocationSyncService.Allocations.Where(a => a.BudgetItemId == id)
            .OrderByDescending(a => a.Date).ToList();
        // The local variable shadows the field, so the field has to be written through this.
        this.allocations = new BatchObservableCollection<AllocationModel>(allocations);
        foreach (var allocation in Allocations) { allocation.PropertyChanged += AllocationOnPropertyChanged; }
        AllocationSyncService.Allocations.CollectionChanged += AllocationsOnCollectionChanged;
    }

    public DateTime BudgetMonth { get; }

    public string BudgetId { get; }

    public string Id { get; }

    public string GroupId { get; }

    public string GroupName { get; }

    public int SortOrder
    {
        get => sortOrder;
        set => SetProperty(ref sortOrder, value);
    }

    public int GroupOrder => groupOrder;

    /// <summary>
    /// Besides the constructors, only SavePlannedAmountAsync writes this, and only with the
    /// server's value. A change triggers a full recompute.
    /// </summary>
    public decimal PlannedAmount
    {
        get => plannedAmount;
        private set
        {
            if (SetProperty(ref plannedAmount, value))
            {
                UpdateAmountsAndProgress();
            }
        }
    }

    public string? Label
    {
        get => label;
        protected set => SetProperty(ref label, value);
    }

    public bool IsFavorite
    {
        get => isFavorite;
        private set => SetProperty(ref isFavorite, value);
    }

    public decimal RemainingAmount
    {
        get => remainingAmount;
        private set => SetProperty(ref remainingAmount, value);
    }

    public decimal TrackedAmount
    {
        get => trackedAmount;
        private set => SetProperty(ref trackedAmount, value);
    }

    public double PlannedAmountProgress
    {
        get => plannedAmountProgress;
        private set => SetProperty(ref plannedAmountProgress, value);
    }

    public double SpentAmountProgress
    {
        get => spentAmountProgress;
        private set => SetProperty(ref spentAmountProgress, value);
    }

    public double RemainingAmountProgress
    {
        get => remainingAmountProgress;
        private set => SetProperty(ref remainingAmountProgress, value);
    }

    public bool IsBudgetMigrated => BudgetRepository.IsBudgetMigrated;

    public string? Note
    {
        get => note;
        // Each change saves at once without being awaited; on success the note is replaced by the
        // server value, and on failure the local value is kept and the error is shown.
        set
        {
            if (SetProperty(ref note, value))
            {
                EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(SaveNoteAsync);
            }
        }
    }

    public BudgetItemStatus Status
    {
        get => status;
        private set => SetProperty(ref status, value);
    }

    /// <summary>
    /// Changing the schedule changes the funded amount, so any change triggers a recompute;
    /// ResetFillSchedule clears it through this setter.
    /// </summary>
    public FillSchedule? FillSchedule
    {
        get => fillSchedule;
        private set
        {
            if (SetProperty(ref fillSchedule, value))
            {
                UpdateAmountsAndProgress();
            }
        }
    }

    /// <summary>
    /// Overwritten on every recompute with the sum of the allocation amounts.
    /// </summary>
    public decimal AllocationAmountSummed
    {
        get => allocationAmountSummed;
        set => SetProperty(ref allocationAmountSummed, value);
    }

    public IReadOnlyObservableCollection<AllocationModel> Allocations => allocations;

    /// <summary>
    /// Fill amounts sent to the repository are the planned amount times this sign: with the
    /// default, planned 300 gives -300.
    /// </summary>
    protected virtual decimal FillAmountSign => -1m;

    /// <summary>
    /// Equals the planned amount when there is no fill schedule; otherwise it is the sum of the
    /// absolute fill-rate amounts dated up to today.
    /// </summary>
    protected decimal FundedAmount { get; private set; }

    protected IAppFeatures AppFeatures { get; }

    protected IBudgetRepository BudgetRepository { get; }

    public virtual bool CanDelete => true;
    public virtual bool IsDeleteVisible => true;

    /// <summary>
    /// Saves to the server first and changes local state only after the save succeeds. When fill
    /// schedules are enabled and a schedule exists, the fill rates are rebuilt for the new amount
    /// and saved in a second call. If that second call fails, the new planned amount stays saved.
    /// </summary>
    public async Task SavePlannedAmountAsync(decimal amount, CancellationToken cancellationToken)
    {
        var result = await BudgetRepository.UpdateBudgetItemPlannedAmountAsync(BudgetId, Id, amount, cancellationToken);
        if (!result.IsSuccessful)
        {
            // Raises a notification without changing the value, so bound views that show an edited
            // amount go back to the stored one.
            OnPropertyChanged(nameof(PlannedAmount));
            throw new BudgetItemUpdateException(result.StatusCode, result.Error,
                $"Unable to save the planned amount. Error message: {result.Error}");
        }
        PlannedAmount = result.Data;

        if (AppFeatures.IsFillSchedulesEnabled && FillSchedule != null)
        {
            var newAmount = FillAmountSign * PlannedAmount;

            // Copies the schedule and replaces only its fill rates, rebuilt from the existing
            // rates for the new signed amount.
            var fillSchedule = FillSchedule with
            {
                FillRates = FillSchedule.FillRates.BuildEvenFillRates(newAmount)
            };
            var result2 = await BudgetRepository
                .UpdateBudgetItemFillScheduleAsync(BudgetId, Id, BudgetMonth, newAmount, fillSchedule, cancellationToken);
            if (!result2.IsSuccessful)
            {
                // The planned amount has already changed, so derived values are recomputed before
                // the exception leaves.
                UpdateAmountsAndProgress();
                throw new BudgetItemUpdateException(result2.StatusCode, result2.Error,
                    $"Unable to save the fill schedule when the planned amount changed. Error message: {result2.Error}");
            }
            FillSchedule = result2.Data;
        }

        // Still needed when the server returned the same planned amount, because then the setter
        // did not recompute.
        UpdateAmountsAndProgress();
    }

    public async Task SaveFavoriteAsync(bool newFavorite, CancellationToken cancellationToken)
    {
        // Nothing changes locally before the call; IsFavorite takes only the server's result.
        var result = await BudgetRepository.UpdateBudgetItemFavoriteAsync(BudgetId, Id, newFavorite, cancellationToken);
        if (!result.IsSuccessful)
        {
            throw new BudgetItemUpdateException(result.StatusCode, result.Error,
                $"Unable to save budget item favorite status");
        }

        IsFavorite = result.Data;
    }

    /// <summary>
    /// Needs an existing schedule, otherwise it throws InvalidOperationException. If the dates
    /// match the current fill rates, it returns without a server call. The interval is derived from
    /// the dates.
    /// </summary>
    public async Task SaveFillScheduleAsync(IList<DateTime> fillScheduleDates, CancellationToken cancellationToken)
    {
        if (FillSchedule == null)
        {
            throw new InvalidOperationException("Fill schedule not created");
        }
        var newAmount = FillAmountSign * PlannedAmount;

        var fillRates = fillScheduleDates.BuildEvenFillRates(newAmount);
        if (FillSchedule.FillRates.IsSameAsDates(fillScheduleDates))
        {
            return;
        }
        var interval = fillScheduleDates.GetFillScheduleInterval();
        var result = await BudgetRepository.UpdateBudgetItemFillScheduleAsync(BudgetId, Id, BudgetMonth, newAmount,
            FillSchedule with { Interval = interval, FillRates = fillRates }, cancellationToken);
        if (!result.IsSuccessful)
        {
            throw new BudgetItemUpdateException(result.StatusCode, result.Error,
                $"Unable to save budget item fill schedule");
        }
        FillSchedule = result.Data;
    }

    /// <summary>
    /// Needs no schedule yet. A single day-of-month rate dated exactly at BudgetMonth makes it
    /// return without saving, which leaves FillSchedule null.
    /// </summary>
    public async Task CreateFillScheduleAsync(IList<DateTime> fillScheduleDates, CancellationToken cancellationToken)
    {
        if (FillSchedule != null)
        {
            throw new InvalidOperationException("Fill schedule already created");
        }
        var newAmount = FillAmountSign * PlannedAmount;

        var fillSchedule = fillScheduleDates.BuildFillScheduleFromDays(newAmount);
        if (fillSchedule is { Interval: FillScheduleInterval.DayOfMonth, FillRates.Count: 1 } &&
            fillSchedule.FillRates[0].Date == BudgetMonth)
        {
            return;
        }

        var result = await BudgetRepository
            .CreateBudgetItemFillScheduleAsync(BudgetId, Id, BudgetMonth, newAmount, fillSchedule, cancellationToken);
        if (!result.IsSuccessful)
        {
            throw new BudgetItemUpdateException(result.StatusCode, result.Error,
                $"Unable to save budget item fill schedule");
        }
        FillSchedule = result.Data;
    }

    /// <summary>
    /// Shows the new label at once and restores the old one if the save fails. On success the
    /// server's label replaces it, and OnLabelChangedAsync receives the requested label, not the
    /// server's.
    /// </summary>
    public virtual async Task SaveLabelAsync(string? newLabel, CancellationToken cancellationToken)
    {
        var oldLabel = Label;
        Label = newLabel;
        var result = await BudgetRepository.UpdateBudgetItemLabelAsync(BudgetId, Id, newLabel, cancellationToken);

        if (!result.IsSuccessful)
        {
            Label = oldLabel;

            throw new BudgetItemUpdateException(result.StatusCode, result.Error,
                $"Unable to save budget item label");
        }
        Label = result.Data.Label;

        await OnLabelChangedAsync(oldLabel, newLabel);
    }

    /// <summary>
    /// Local only: nothing is sent to the repository.
    /// </summary>
    public void ResetFillSchedule()
    {
        FillSchedule = null;
    }

    protected virtual void OnAppFeatureChanged(string propertyName) { }

    /// <summary>
    /// Rounds to two places before matching, so 0.996 counts as exactly tracked and 0.004 as none
    /// tracked. Values above 1 and negative values both fall through to OverTracked.
    /// </summary>
    protected virtual BudgetItemStatus GetStatus()
    {
        var spentProgress = Math.Round(SpentAmountProgress, 2);
        return spentProgress switch
        {
            1.0 => BudgetItemStatus.ExactlyTracked,
            0.0 => BudgetItemStatus.NoneTracked,
            > 0.0 and < 1.0 => BudgetItemStatus.UnderTracked,
            _ => BudgetItemStatus.OverTracked
        };
    }

    /// <summary>
    /// Order matters: FundedAmount and the sum come first, and Status comes last because it reads
    /// SpentAmountProgress. Each setter raises PropertyChanged only when its value changes.
    /// </summary>
    protected virtual void UpdateAmountsAndProgress()
    {
        FundedAmount = GetAmountFunded();
        AllocationAmountSummed = Allocations.Sum(a => a.Amount);
        RemainingAmount = GetAmountRemaining(AllocationAmountSummed);
        TrackedAmount = GetAmountTracked(AllocationAmountSummed);
        PlannedAmountProgress = GetPlannedAmountProgress(AllocationAmountSummed);
        SpentAmountProgress = GetSpentAmountProgress(AllocationAmountSummed);
        RemainingAmountProgress = GetRemainingAmountProgress();
        Status = GetStatus();
    }

    /// <summary>
    /// By default copies the new label onto this item's allocations in the sync service.
    /// </summary>
    protected virtual Task OnLabelChangedAsync(string? oldLabel, string? newLabel)
    {
        AllocationSyncService.UpdateLabelOnAllocations(Id, newLabel);
        
        return Task.CompletedTask;
    }

    /// <summary>
    /// Always throws; it runs inside SaveNoteAsync, whose caller routes the exception to the shared
    /// error handler.
    /// </summary>
    private static void HandleError(RepositoryResult repositoryResult)
    {
        throw new BudgetItemUpdateException(repositoryResult.StatusCode, repositoryResult.Error,
            $"Unable to save budget item note");
    }

    /// <summary>
    /// Counts only rates dated up to today, and takes their absolute values so the sign does not
    /// matter: rates of -100 on day 1 and -100 on day 15, with today on day 10, give 100.
    /// </summary>
    private decimal GetAmountFunded()
    {
        if (FillSchedule == null)
        {
            return PlannedAmount;
        }
        return FillSchedule.FillRates.Where(r => r.Date <=  TodayProvider.Invoke())
            .Sum(r => Math.Abs(r.Amount));
    }

    /// <summary>
    /// Sends the Note value as it is when the method runs, with null sent as empty, and the call
    /// cannot be cancelled.
    /// </summary>
    private async Task SaveNoteAsync()
    {
        var result = await BudgetRepository.UpdateBudgetItemNoteAsync(BudgetId, Id, Note ?? string.Empty, CancellationToken.None);
        if (result.IsSuccessful)
        {
            // Writes the field directly, so the Note setter does not start a second save.
            SetProperty(ref note, result.Data, nameof(Note));
        }
        else
        {
            HandleError(result);
        }
    }

    private void AppFeaturesOnPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // A notification with a null property name is not forwarded.
        if (e.PropertyName is not null)
        {
            OnAppFeatureChanged(e.PropertyName);
        }
    }

    /// <summary>
    /// Detaches from the allocations still in the list; allocations removed earlier were already
    /// detached in ProcessOldItems.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
        if (!disposed)
        {
            if (disposing)
            {
                foreach (var allocation in Allocations)
                {
                    allocation.PropertyChanged -= AllocationOnPropertyChanged;
                }

                AllocationSyncService.Allocations.CollectionChanged -= AllocationsOnCollectionChanged;

                ((INotifyPropertyChanged)AppFeatures).PropertyChanged -= AppFeaturesOnPropertyChanged;
            }
            disposed = true;
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
