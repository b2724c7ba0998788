/*
 * Builds the concrete budget item model for a server item contract. The class is chosen from the
 * item type plus a few contract fields, and each model receives the shared services, the item and
 * group positions, the budget month and the fill schedule. The budget repository is not a
 * constructor argument: it comes from SetBudgetRepository, so that call must happen before Create,
 * or the models receive a null repository.
 */
using Lorrivik.SelsaRa.Budget.Client.Contracts;
using EveryDollar.Common;
using EveryDollar.Domains.Budget.Services.DueDates;
using EveryDollar.Shared.Allocations.Services;
using EveryDollar.Domains.Budget.Services;
using EveryDollar.Domains.Budget.Models.BudgetItems;

namespace EveryDollar.Domains.Budget.Models.Factories;

using BudgetItemType = Lorrivik.SelsaRa.Budget.Client.Contracts.BudgetItemType;

public class BudgetItemModelFactory : IBudgetItemModelFactory
{
    /// <summary>
    /// Compared with ==, so the match is exact and case-sensitive.
    /// </summary>
    private const string EmergencyFundLabel = "Emergency Fund";
    private readonly IScheduleReminderService scheduleReminderService;
    private readonly IAllocationSyncService allocationSyncService;
    private readonly IAppFeatures appFeatures;
    private readonly ISettingsRepository settingsRepository;
    /// <summary>
    /// Not readonly because SetBudgetRepository assigns it after construction.
    /// </summary>
    private IBudgetRepository budgetRepository;

    public BudgetItemModelFactory(IScheduleReminderService scheduleReminderService,
        IAllocationSyncService allocationSyncService, IAppFeatures appFeatures, ISettingsRepository settingsRepository)
    {
        this.scheduleReminderService = scheduleReminderService;
        this.allocationSyncService = allocationSyncService;
        this.appFeatures = appFeatures;
        this.settingsRepository = settingsRepository;
    }

    /// <summary>
    /// For debts, a null SnowballExternalId with a DebtExternalId set gives the deleted-snowball
    /// model. If both are null, the legacy model is used; any other combination gives the snowball
    /// model. For sinking funds the Goal check comes first, so a goal labelled Emergency Fund still
    /// becomes a goal model, and the remaining sinking funds get the general model. Income models
    /// get neither the reminder service nor the settings repository. Any other type throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    public IBudgetItemModel Create(BudgetGroupContract groupContract, BudgetItemContract itemContract, int itemPosition,
        DateTime budgetMonth, int groupPosition, FillSchedule fillSchedule) =>
        itemContract.Type switch
        {
            BudgetItemType.Income => new IncomeBudgetItemModel(itemContract, groupContract, budgetRepository, allocationSyncService, appFeatures,
                itemPosition, budgetMonth, groupPosition, fillSchedule),

            BudgetItemType.Expense => new ExpenseBudgetItemModel(
                itemContract,
                groupContract,
                budgetRepository,
                scheduleReminderService, allocationSyncService, appFeatures,
                itemPosition, 
                budgetMonth, 
                groupPosition, 
                fillSchedule, 
                settingsRepository),

            BudgetItemType.Debt => itemContract.SnowballExternalId is null && itemContract.DebtExternalId is not null
                ? new DeletedSnowballDebtBudgetItemModel(itemContract,
                    groupContract,
                    budgetRepository,
                    scheduleReminderService,
                    allocationSyncService,
                    appFeatures,
                    itemPosition,
                    budgetMonth,
                    groupPosition,
                    fillSchedule,
                    settingsRepository)
                : itemContract is { SnowballExternalId: null, DebtExternalId: null }
                    ? new LegacyDebtBudgetItemModel(
                        itemContract,
                        groupContract,
                        budgetRepository,
                        scheduleReminderService,
                        allocationSyncService,
                        appFeatures,
                        itemPosition,
                        budgetMonth,
                        groupPosition,
                        fillSchedule,
                        settingsRepository)
                    : new SnowballDebtBudgetItemModel(itemContract,
                        groupContract,
                        budgetRepository,
                        scheduleReminderService,
                        allocationSyncService,
                        appFeatures,
                        itemPosition,
                        budgetMonth,
                        groupPosition,
                        fillSchedule,
                        settingsRepository),
            BudgetItemType.SinkingFund when itemContract.Goal is not null =>
                new GoalBudgetItemModel(itemContract,
                    groupContract,
                    budgetRepository,
                    scheduleReminderService,
                    allocationSyncService,
                    appFeatures,
                    itemPosition,
                    budgetMonth,
                    groupPosition,
                    fillSchedule,
                    settingsRepository),

            BudgetItemType.SinkingFund when itemContract.Label == EmergencyFundLabel => new EmergencyFundBudgetItemModel(
                itemContract,
                groupContract,
                budgetRepository,
                scheduleReminderService,
                allocationSyncService,
                appFeatures,
                itemPosition,
                budgetMonth,
                groupPosition,
                fillSchedule,
                settingsRepository),

            BudgetItemType.SinkingFund => new SinkingFundBudgetItemModel(
                itemContract,
                groupContract,
                budgetRepository,
                scheduleReminderService,
                allocationSyncService,
                appFeatures,
                itemPosition,
                budgetMonth,
                groupPosition,
                fillSchedule,
                settingsRepository),

            _ => throw new ArgumentOutOfRangeException(nameof(itemContract.Type), itemContract.Type,
                "The BudgetItemType provided is not supported.")
        };

    /// <summary>
    /// Models created before this call keep whatever repository they were given, so calling it
    /// again affects only later Create calls.
    /// </summary>
    public void SetBudgetRepository(IBudgetRepository repository)
    {
        budgetRepository = repository;
    }
}
