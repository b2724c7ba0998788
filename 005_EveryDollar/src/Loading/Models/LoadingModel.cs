/*
 * Drives the app's startup data loading and sign-in state. Authentication calls set
 * IsAuthenticated and RefreshOutageStatus sets OutageStatus; both raise PropertyChanged, which
 * LoadingViewModel and OutageViewModel listen to. LoadUserDataAsync loads in phases: first user,
 * settings and Smart Money enrollment together, then budgets, dashboard and onboarding, then
 * non-critical data whose failures are only logged. Errors from the blocking phases become either
 * NetworkErrorException or FatalLoadingException, so callers can choose between the outage path
 * and a fatal error.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using EveryDollar.Common;
using EveryDollar.Common.Exceptions;
using EveryDollar.Common.SmartMoney;
using EveryDollar.Common.User;
using EveryDollar.Configuration;
using EveryDollar.Domains.BankConnect.Models;
using EveryDollar.Domains.Budget.Exceptions.Budget;
using EveryDollar.Domains.Budget.Models;
using EveryDollar.Domains.Dashboard.Models;
using EveryDollar.Domains.Onboarding.Models;
using EveryDollar.Domains.SmartMoney.Models;
using EveryDollar.Domains.SmartMoney.Models.EveryDollarUserProfile;
using EveryDollar.Domains.Transactions.Models;
using EveryDollar.Events;
using EveryDollar.Loading.Exceptions;
using EveryDollar.Shared.Outage;
using EveryDollar.Shared.VersionLockout;
using Microsoft.CorrelationVector;
using Lorrivik.Logging.Core;

namespace EveryDollar.Loading.Models;

public class LoadingModel : ObservableObject, ILoadingModel
{
    private readonly IAccountsRepository accountsRepository;
    private readonly AppData appData;
    private readonly IAppVersionLockoutService appVersionLockoutService;
    private readonly IBudgetsModel budgetsModel;
    private readonly ISettingsRepository settingsRepository;
    private readonly ITransactionsModel transactionsModel;
    private readonly IUserModel userModel;
    private readonly ILocalDataService localDataService;
    private readonly IAuthService authService;
    private readonly ISmartMoneyEnrollmentModel smartMoneyEnrollmentModel;
    private readonly IOutageService outageService;
    private readonly IRecommendationsModel recommendationsModel;
    private readonly IModulesModel modulesModel;
    private readonly ISimulationsModel simulationsModel;
    private readonly IIntakeSurveyModel intakeSurveyModel;
    private readonly IDashboardModel dashboardModel;
    private readonly IOnboardingModel onboardingModel;
    private readonly INextUnitModel nextUnitModel;
    private readonly IEveryDollarUserProfileModel everyDollarUserProfileModel;
    private bool isAuthenticated;
    private OutageStatus outageStatus;

    public LoadingModel(
        IBudgetsModel budgetsModel,
        ITransactionsModel transactionsModel,
        IUserModel userModel,
        ISettingsRepository settingsRepository,
        AppData appData,
        IAccountsRepository accountsRepository,
        IAppVersionLockoutService appVersionLockoutService,
        ILocalDataService localDataService,
        IAuthService authService,
        ISmartMoneyEnrollmentModel smartMoneyEnrollmentModel,
        IOutageService outageService,
        IRecommendationsModel recommendationsModel,
        IModulesModel modulesModel,
        ISimulationsModel simulationsModel,
        IIntakeSurveyModel intakeSurveyModel,
        IDashboardModel dashboardModel,
        IOnboardingModel onboardingModel,
        INextUnitModel nextUnitModel,
        IEveryDollarUserProfileModel everyDollarUserProfileModel)
    {
        this.budgetsModel = budgetsModel;
        this.transactionsModel = transactionsModel;
        this.userModel = userModel;
        this.settingsRepository = settingsRepository;
        this.appData = appData;
        this.accountsRepository = accountsRepository;
        this.appVersionLockoutService = appVersionLockoutService;
        this.localDataService = localDataService;
        this.authService = authService;
        this.smartMoneyEnrollmentModel = smartMoneyEnrollmentModel;
        this.outageService = outageService;
        this.recommendationsModel = recommendationsModel;
        this.modulesModel = modulesModel;
        this.simulationsModel = simulationsModel;
        this.intakeSurveyModel = intakeSurveyModel;
        this.dashboardModel = dashboardModel;
        this.onboardingModel = onboardingModel;
        this.nextUnitModel = nextUnitModel;
        this.everyDollarUserProfileModel = everyDollarUserProfileModel;
    }

    public string Axid => userModel.Axid;
    public bool IsEmailVerified => userModel.IsEmailVerified;
    public bool IsAuthenticated
    {
        get => isAuthenticated;
        private set => SetProperty(ref isAuthenticated, value);
    }
    
    public OutageStatus OutageStatus
    {
        get => outageStatus;
        private set => SetProperty(ref outageStatus, value);
    }

    /// <summary>
    /// SetProperty raises PropertyChanged only when the new status differs from the old one by
    /// default equality, so OutageViewModel refreshes its texts only on an actual change.
    /// </summary>
    public async Task RefreshOutageStatus()
    {
        OutageStatus = await outageService.GetOutageStatus();
    }
    
    /// <summary>
    /// Loads only the user model, without the settings, budgets and other data that
    /// LoadUserDataAsync fetches.
    /// </summary>
    public async Task LoadBasicUserDataAsync(CancellationToken cancellationToken)
    {
        await userModel.LoadDataAsync(cancellationToken);
    }
    
    public async Task LoadUserDataAsync(UserPlatformType userPlatformType, CancellationToken cancellationToken)
    {
        try
        {
            // load these first since we rely on them to get subsequent data
            await Task.WhenAll(
                userModel.LoadDataAsync(cancellationToken),
                settingsRepository.InitializeSettingsAsync(userPlatformType, cancellationToken),
                smartMoneyEnrollmentModel.LoadAsync(cancellationToken)
            ).ConfigureAwait(false);

            // Runs after the first Task.WhenAll because it reads the user model that has just been
            // loaded.
            appData.SetUserType(userModel);
 
            // The blocking tasks start as soon as GetBlockingLoadingTasks builds its collection,
            // and all three run concurrently. Any failure among them lands in the catch clauses
            // below.
            await Task.WhenAll(GetBlockingLoadingTasks(cancellationToken)).ConfigureAwait(false);
        }
        catch (NetworkErrorException)
        {
            //For network errors, we need to be able to handle them in the LoadingPage and offload the user to the OutagePage with the Refresh logic so they don't get stuck in the "Data Loading Error" loop.
            throw;
        }
        catch (BudgetsRefreshException e) when (e.StatusCode is (int)System.Net.HttpStatusCode.ServiceUnavailable or (int)System.Net.HttpStatusCode.InternalServerError)
        {
            // Only 503 and 500 responses become NetworkErrorException. A budget exception with any
            // other status code falls through to the general catch and becomes
            // FatalLoadingException.
            throw  new NetworkErrorException();
        }
        catch (BudgetLoadException e) when (e.StatusCode is (int)System.Net.HttpStatusCode.ServiceUnavailable or (int)System.Net.HttpStatusCode.InternalServerError)
        {
            throw new NetworkErrorException();
        }
        catch (Exception e)
        {
            // This general clause must stay last so that network errors are not wrapped.
            // Everything else, including an OperationCanceledException from the token, is wrapped
            // with the original kept as the inner exception.
            throw new FatalLoadingException("Unable to load due to a fatal error", e);
        }
        
        // these aren't critical so don't include them above
        try
        {
            // Reached only when the blocking phase succeeded. Awaiting Task.WhenAll rethrows only
            // the first failed task's exception, so ex holds that one. The warning is logged and
            // the method still completes normally.
            await Task.WhenAll(GetNonCriticalBackgroundLoadingTasks(cancellationToken)).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            new NonBlockingLoadingError { Error = ex.ToString() }.LogWarning(default(TraceId));
        }
    }
    
    public async Task<bool> SignInAsync()
    {
        // The result is stored through the property so PropertyChanged fires, then returned to the
        // caller. SignUpAsync follows the same pattern with account creation.
        bool isAuthenticated = await authService.LoginAsync();
        IsAuthenticated = isAuthenticated;
        return isAuthenticated;
    }

    public async Task<bool> SignUpAsync()
    {
        bool isAuthenticated = await authService.CreateAccountAsync();
        IsAuthenticated = isAuthenticated;
        return isAuthenticated;
    }

    public async Task<bool> AuthenticateAsync()
    {
        try
        {
            bool isAuthenticated = await authService.AuthenticateAsync();
            return IsAuthenticated = isAuthenticated;
        }
        catch (Exception)
        {
            // If authentication throws, the state is reset to false before rethrowing, so
            // listeners never keep a stale true from an earlier sign-in.
            IsAuthenticated = false;
            throw;
        }
    }

    public Task<string> CheckAppVersionLockoutAsync(UserPlatformType userPlatformType, int buildNumber)
    {
        return appVersionLockoutService.CheckAppVersionLockout(userPlatformType, buildNumber);
    }

    /// <summary>
    /// Returns true only the first time it runs on a device. When the flag is missing or false, it
    /// saves true, so every later call finds true and returns false.
    /// </summary>
    public async Task<bool> ShouldFireNewDeviceLoginEvent()
    {
        // we store true instead of nothing becase maui returns something weird when we try to load 
        // a bool that doesn't exist (nothing seems to be stored)
        if (!localDataService.TryLoad<bool>("HasLoggedInOnDevice", out bool hasLoggedInOnDevice) || !hasLoggedInOnDevice)
        {
            await localDataService.SaveAsync("HasLoggedInOnDevice", true);
            return true;
        }
        
        return false;
    }
    
    /// <summary>
    /// Calling LoadBudgetsAsync and the two LoadAsync methods inside the collection expression
    /// starts them immediately; the caller only awaits them together.
    /// </summary>
    private IEnumerable<Task> GetBlockingLoadingTasks(CancellationToken cancellationToken)
    {
        return
        [
            LoadBudgetsAsync(cancellationToken),
            dashboardModel.LoadAsync(cancellationToken),
            onboardingModel.LoadAsync(cancellationToken)
        ];
    }

    private async Task LoadBudgetsAsync(CancellationToken cancellationToken)
    {
        await budgetsModel.GetBudgetsAsync(cancellationToken).ConfigureAwait(false);

        // A user whose selected budget has an empty or null Id gets the budget list but no budget
        // details loaded.
        if (!string.IsNullOrEmpty(budgetsModel.SelectedBudget.Id))
        {
            await budgetsModel.SelectedBudget.LoadAsync(cancellationToken).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Unlike the blocking list, this is a mutable List so that conditional tasks can be appended.
    /// Each task starts when its method is called here.
    /// </summary>
    private IEnumerable<Task> GetNonCriticalBackgroundLoadingTasks(CancellationToken cancellationToken)
    {
        List<Task> tasks =
        [
            transactionsModel.RefreshTransactionsAsync(cancellationToken),
            accountsRepository.RefreshAccountsAsync(),
            everyDollarUserProfileModel.LoadAsync(cancellationToken)
        ];

        // IsOptedIn is read after smartMoneyEnrollmentModel.LoadAsync finished in the first phase.
        // The five Smart Money loads are added only for opted-in users; otherwise three tasks run.
        if (smartMoneyEnrollmentModel.IsOptedIn)
        {
            tasks.Add(modulesModel.LoadAsync(cancellationToken));
            tasks.Add(recommendationsModel.LoadAsync(cancellationToken));
            tasks.Add(simulationsModel.LoadCommittedAsync(cancellationToken));
            tasks.Add(intakeSurveyModel.LoadAsync(cancellationToken));
            tasks.Add(nextUnitModel.LoadAsync(cancellationToken));
        }
        
        return tasks;
    }
}
