/*
 * Registers the app's services in a Microsoft dependency-injection collection and exposes the
 * provider built from it. AddApplicationServices is the single entry point. It calls one
 * registration extension per feature area in a fixed order, plus the private helpers below for API
 * clients, storage, launch flow and Optimizely. The provider itself comes from
 * ResetableServiceProviderFactory. RebuildServiceProvider and SwitchApiEnvironment both resolve
 * IResetableServiceProvider from that provider, and GetRequiredService throws if it is not
 * registered there.
 */
using System;
using System.Net.Http;
using EveryDollar.AppLaunchFlow;
using EveryDollar.AppLaunchFlow.Strategies;
using EveryDollar.Clients;
using EveryDollar.Common;
using EveryDollar.Common.User;
using EveryDollar.Configuration;
using EveryDollar.DebugMenu;
using EveryDollar.Domains.Budget;
using EveryDollar.Domains.BankConnect;
using EveryDollar.Domains.Dashboard;
using EveryDollar.Domains.Identity;
using EveryDollar.Domains.Insights.Extensions;
using EveryDollar.Domains.PaycheckPlanning;
using EveryDollar.Domains.PersonalizedContent;
using EveryDollar.Domains.Profile;
using EveryDollar.Domains.SmartMoney;
using EveryDollar.Domains.Transactions;
using EveryDollar.Loading;
using EveryDollar.Loading.Models;
using EveryDollar.Loading.Strategies;
using EveryDollar.Shared;
using EveryDollar.Shared.Allocations;
using EveryDollar.Shared.Authentication;
using EveryDollar.Shared.CustomerEngagement;
using EveryDollar.Shared.DebtSnowball;
using EveryDollar.Shared.InAppPurchase;
using EveryDollar.Shared.LocalStorage;
using EveryDollar.Shared.Logging;
using EveryDollar.Shared.Navigation;
using EveryDollar.Shared.Providers;
using EveryDollar.Shared.Settings;
using EveryDollar.Shared.SmartMoney;
using EveryDollar.Shared.User;
using EveryDollar.Shared.VersionLockout;
using EveryDollar.Shared.ViewModels;
using Lorrivik.SelsaRa.Budget.Client;
using Lorrivik.SelsaRa.Budget.Client.Extensions;
using Lorrivik.SelsaRa.MobileBff.Client;
using LorrivikPlus.Optimizely;
using OptimizelySDK;
using Bugsnag.Maui;
using Microsoft.Extensions.DependencyInjection;
using Lorrivik.Common.ApiClient.Core;
using Lorrivik.Logging.Core;

namespace EveryDollar;

public static class Startup
{    
    /// <summary>
    /// Each read goes through the factory's property, so callers see whatever provider the factory
    /// currently holds rather than a copy taken at startup.
    /// </summary>
    public static IServiceProvider ServiceProvider => ResetableServiceProviderFactory.ServiceProvider;

    /// <summary>
    /// Reset is handed to the registered IResetableServiceProvider. This class keeps no state of
    /// its own to clear.
    /// </summary>
    public static void RebuildServiceProvider()
    {
        var resetableProvider = ServiceProvider.GetRequiredService<IResetableServiceProvider>();
        resetableProvider.Reset();
    }

    /// <summary>
    /// Returns the same collection it was given, so the call can be chained. Where two plain Add
    /// calls register the same service type, the later one is what a single-instance resolve
    /// returns, so moving a call can change which implementation wins.
    /// </summary>
    public static IServiceCollection AddApplicationServices(this IServiceCollection services)
    {
        services.AddVersionLockoutService();
        services.AddInAppPurchasing();
        services.AddHttpClientServices();        
        services.AddAuthenticationServices();
        services.AddBudgetApiClient();
        services.AddBffClient();
        services.AddCommon();        
        services.AddStorageUtils();
        services.AddAllocations();
        services.AddTransactions();
        services.AddCustomerEngagement();
        services.AddDebtSnowball();
        services.AddBudget();        
        services.AddUser();
        services.AddSharedSettings();
        services.AddPaycheckPlanning();
        services.AddSmartMoney();
        services.AddSmartMoneyEligibility();
        services.AddDashboard();               
        services.AddDebugMenu();
        services.AddPersonalizedContent();        
        services.AddInsights();
        services.AddBankConnect();
        services.AddIdentity();
        services.AddSharedAdapters();
        services.AddSharedViewModels();
        services.AddProfile();
        services.AddShared();
        services.AddOptimizely();
        AddViewSpecificServices(services);
        services.AddLoading();

        return services;
    }

    /// <summary>
    /// Takes the provider explicitly rather than using ServiceProvider, so the caller chooses which
    /// container's resetable provider receives the new environment.
    /// </summary>
    internal static void SwitchApiEnvironment(ApiEnvironment apiEnvironment, IServiceProvider serviceProvider)
    {
        serviceProvider.GetRequiredService<IResetableServiceProvider>()
            .SwitchEnvironment(apiEnvironment);
    }

    /// <summary>
    /// The config lambda runs on first resolution, so EnvironmentSettings is read then and not when
    /// services are registered. The budget client is pointed at the same mobile BFF host name as
    /// the BFF client.
    /// </summary>
    private static void AddBudgetApiClient(this IServiceCollection services)
    {
        services.AddSingleton(sp =>
            new BudgetClientConfig(
                sp.GetRequiredService<EnvironmentSettings>().EveryDollarMobileBffHostName,
                AppConstants.ClientDefaultTimeOut));

        services.AddBudgetClient();
    }

    private static void AddBffClient(this IServiceCollection services)
    {
        services.AddSingleton(sp =>
            new BffClientConfig(
                sp.GetRequiredService<EnvironmentSettings>().EveryDollarMobileBffHostName,
                AppConstants.ClientDefaultTimeOut));

        // A singleton, so one BffClient instance per provider shares the single BffClientConfig
        // above.
        services.AddSingleton<IBffClient, BffClient>();
    }

    /// <summary>
    /// All storage, cache and logger services here are singletons, one instance per provider,
    /// shared by every consumer.
    /// </summary>
    private static void AddStorageUtils(this IServiceCollection services)
    {
        services.AddSingleton<ILocalStorage, LocalStorageService>();
        services.AddSingleton<ILocalDataService, LocalDataService>();
        services.AddSingleton<IApiClientLogger, ApiClientLogger>();
        services.AddSingleton<ISecureStorage<AuthData>, MauiSecureStorage>();
        services.AddSingleton<IMediaCache, MediaCache>();
        services.AddSingleton<IMediaRepository, MediaRepository>();
    }

    private static void AddViewSpecificServices(IServiceCollection services)
    {
        services.AddSingleton<IAppLaunchFlowNavigationService, AppLaunchFlowNavigationService>();
        services.AddSingleton<IAppTrackingLaunchStrategy, AppTrackingLaunchStrategy>();
        services.AddSingleton<INotificationsLaunchStrategy, NotificationsLaunchStrategy>();
        services.AddSingleton<IAppLaunchFlowRouter, AppLaunchFlowRouter>();
    }

    private static void AddOptimizely(this IServiceCollection services)
    {            
        services.AddSingleton<OptimizelyAttributesProvider>();

        // Transient, but in the shown code it is only resolved inside the IOptimizelyService
        // singleton factory, so one instance is created per provider.
        services.AddTransient<OptimizelyClientFactory>(sp =>
        {
            var environmentSettings = sp.GetRequiredService<EnvironmentSettings>();
            var messageHandler = sp.GetRequiredService<HttpMessageHandler>();
            return new OptimizelyClientFactory(environmentSettings.OptimizelyKey, messageHandler);
        });

        services.AddSingleton<IOptimizelyService>(sp =>
        {
            var attributesProvider = sp.GetRequiredService<OptimizelyAttributesProvider>();
            var userIdProvider = sp.GetRequiredService<IUserModel>();
            var clientFactory = sp.GetRequiredService<OptimizelyClientFactory>();
            var bugsnag = sp.GetRequiredService<IBugsnag>();
            // The callback runs on each decision event. It adds the experiment and variation to
            // Bugsnag as a feature flag, then tracks an ExperimentViewed event with the same two
            // ids.
            var optimizely = (IOptimizely)clientFactory.Create(decisionEvent =>
            {
                bugsnag.AddFeatureFlag(decisionEvent.ExperimentId, decisionEvent.VariationId);

                new Lorrivik.Logging.Loggers.Mobile.Events.ExperimentViewed
                {
                    ExperimentId = decisionEvent.ExperimentId,
                    VariationId = decisionEvent.VariationId
                }.Track();
            });
            // The user id is passed as a lambda, so Axid is read at each use rather than captured
            // when the service is built. Attributes are likewise fetched through the Provide
            // method group.
            return new OptimizelyService(optimizely, () => userIdProvider.Axid, attributesProvider.Provide);
        });
    }    
}
