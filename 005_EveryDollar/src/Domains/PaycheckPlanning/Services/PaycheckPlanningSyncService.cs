/*
 * Exposes paycheck planning state to UI bindings by relaying plan model and settings changes as
 * property-change notifications. The fill plan list belongs to the plan model and is only read
 * here; whenever that collection changes, this service raises FillPlans and recomputes
 * LowestAvailableInPaycheckPlan. MaximumAvailable, by contrast, changes only when
 * RefreshMaximumAvailable is called. Guidance progress is saved and loaded through the local data
 * service under fixed string keys.
 */
using System.Collections.Specialized;
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Common;
using EveryDollar.Domains.Budget;
using EveryDollar.Domains.PaycheckPlanning.Models;

namespace EveryDollar.Domains.PaycheckPlanning.Services;

public class PaycheckPlanningSyncService : ObservableObject, IPaycheckPlanningSyncService
{ 
    private Dictionary<string, FillSchedule> fillSchedules = new Dictionary<string, FillSchedule>();
    private decimal lowestAvailableInPaycheckPlan;
    private decimal maximumAvailable;
    private readonly AppData appData;
    private readonly IPlanModel planModel;
    private readonly ILocalDataService localDataService;
    private readonly ISettingsRepository settingsRepository;

    public PaycheckPlanningSyncService(
        AppData appData,
        IPlanModel planModel,
        ILocalDataService localDataService,
        ISettingsRepository settingsRepository)
    {
        this.appData = appData;
        this.planModel = planModel;
        this.localDataService = localDataService;
        this.settingsRepository = settingsRepository;
        
        // Only the IsSafeToSpendEnabled change is forwarded, re-raised under this service's
        // property of the same name; other settings changes are ignored.
        this.settingsRepository.PropertyChanged += (_, args) =>
        {
            if (args.PropertyName == nameof(ISettingsRepository.IsSafeToSpendEnabled))
            {
                OnPropertyChanged(nameof(IsSafeToSpendEnabled));
            }
        };
        
        // Computed once here so the value is correct before the first collection change; Min would
        // throw on an empty list, hence zero. Example: available amounts 120, -40 and 15 give -40.
        LowestAvailableInPaycheckPlan =
            FillPlans.Count > 0 ? FillPlans.Min(p => p.AvailableAmount) : decimal.Zero;

        ((INotifyCollectionChanged)planModel.FillPlans).CollectionChanged += (_, _) =>
        {
            // Setting up this handler casts planModel.FillPlans to INotifyCollectionChanged, so
            // construction throws if that list does not implement it.
            OnPropertyChanged(nameof(FillPlans));
            LowestAvailableInPaycheckPlan =
                FillPlans.Count > 0 ? FillPlans.Min(p => p.AvailableAmount) : decimal.Zero;
        };
    }

    public bool IsFeatureEnabled => true;

    public bool IsPaycheckPlanningSetup => true;

    public bool IsSafeToSpendEnabled => settingsRepository.IsSafeToSpendEnabled;
    public Dictionary<string, FillSchedule> FillSchedules
    {
        get => fillSchedules;
        private set
        {
            SetProperty(ref fillSchedules, value);
        }
    }

    public IReadOnlyList<FillPlanModel> FillPlans => planModel.FillPlans;

    public decimal LowestAvailableInPaycheckPlan
    {
        get => lowestAvailableInPaycheckPlan;
        private set => this.SetProperty(ref lowestAvailableInPaycheckPlan, value);
    }

    public decimal MaximumAvailable
    {
        get => maximumAvailable;
        private set => this.SetProperty(ref maximumAvailable, value);
    }

    public decimal GetAmountFunded(string budgetItemId)
    {
        return decimal.Zero;
    }

    public decimal? GetFillAmount(string budgetItemId)
    {
        return decimal.Zero;
    }

    /// <summary>
    /// Returns null for an unknown budget item id instead of throwing.
    /// </summary>
    public FillSchedule? GetFillSchedule(string budgetItemId)
    {
        if(!fillSchedules.ContainsKey(budgetItemId))
        {
            return null;
        }

        return fillSchedules[budgetItemId];
    }

    public DateTime GetSelectedBudgetMonth()
    {
        return appData.SelectedBudgetMonth;
    }

    public Task SetSafeToSpendEnabledAsync(bool value, CancellationToken cancellationToken)
    {
        return settingsRepository.SetSafeToSpendEnabledAsync(value, cancellationToken);
    }

    public void RefreshMaximumAvailable()
    {
        // The null-conditional comparison is false for both a null and an empty list, leaving the
        // previous maximum in place. Absolute values are compared, so amounts 30 and -90 give 90.
        if (FillPlans?.Count > 0)
        {
            MaximumAvailable = FillPlans.Max(fillPlan => Math.Abs(fillPlan.AvailableAmount));
        }
    }

    public GuidanceStep LoadGuidanceStepFromStore()
    {
        // The stored text counts only if the key exists and parses as a GuidanceStep name or
        // numeric value; otherwise the flow starts at ShowMe.
        if(localDataService.TryLoad<string>("PaycheckPlanningGuidanceStep", out var stepString) &&
           Enum.TryParse(stepString, out GuidanceStep step))
        {
            return step;
        }

        return GuidanceStep.ShowMe;
    }

    public Task WriteCurrentStepToStoreAsync(GuidanceStep step)
    {
        return localDataService.SaveAsync("PaycheckPlanningGuidanceStep", step);
    }

    public Task WriteHasSeenPaycheckPlanningGuidanceToStoreAsync()
    {
        return localDataService.SaveAsync("HasSeenPaycheckPlanningGuidanceFlow", true);
    }

    public bool LoadHasSeenPaycheckPlanningGuideFromStore()
    {
        // Reports whether the key can be loaded at all; the loaded bool itself is discarded.
        return localDataService.TryLoad<bool>("HasSeenPaycheckPlanningGuidanceFlow", out _);
    }
}
