/*
 * Registers the SmartMoney services, models and view models with the dependency-injection
 * container through extension methods on IServiceCollection. AddSmartMoney runs three private
 * helpers in turn and returns the same collection so further calls can be chained.
 * AddRecommendations registers only the recommendations repository, model and onboarding view
 * models. Repositories and models are singletons, so one instance is shared by every view model
 * the container builds, while view models are transient and a new one is made on each resolution.
 */
using EveryDollar.Domains.SmartMoney.Models;
using EveryDollar.Domains.SmartMoney.Models.EveryDollarUserProfile;
using EveryDollar.Domains.SmartMoney.Models.Factories;
using EveryDollar.Domains.SmartMoney.Services;
using EveryDollar.Domains.SmartMoney.ViewModels;
using Microsoft.Extensions.DependencyInjection;
using EveryDollar.Common.SmartMoney;

namespace EveryDollar.Domains.SmartMoney
{
    public static class SmartMoneyBootstrapper
    {
        /// <summary>
        /// The three helpers register disjoint service types, so their order does not change what
        /// resolves.
        /// </summary>
        public static IServiceCollection AddSmartMoney(this IServiceCollection services)
        {
            services.AddServices();
            services.AddModels();
            services.AddViewModels();
            return services;
        }
        
        /// <summary>
        /// Every registration here is also made by AddSmartMoney, so calling both adds duplicate
        /// descriptors. For a single instance the container resolves the last one registered, and
        /// both point at the same implementation types.
        /// </summary>
        public static IServiceCollection AddRecommendations(this IServiceCollection services)
        {
            services.AddSingleton<IRecommendationsRepository, RecommendationsRepository>();
            services.AddSingleton<IRecommendationsModel, RecommendationsModel>();
            services.AddTransient<RecommendationsOnboardingResultsPageViewModel>();
            services.AddTransient<RecommendationsOnboardingViewModel>();
            services.AddTransient<RecommendationsPrimerViewModel>();
            return services;
        }

        /// <summary>
        /// As singletons, these repositories keep any state they hold for the lifetime of the
        /// container.
        /// </summary>
        private static void AddServices(this IServiceCollection services)
        {
            services.AddSingleton<IEveryDollarUserProfileRepository, EveryDollarUserProfileRepository>();
            services.AddSingleton<IPromptModelFactory, PromptModelFactory>();
            services.AddSingleton<IPromptSentimentRepository, PromptSentimentRepository>();
            services.AddSingleton<IRecommendationsRepository, RecommendationsRepository>();
            services.AddSingleton<ISmartMoneyEnrollmentRepository, SmartMoneyEnrollmentRepository>();
        }
        
        /// <summary>
        /// Singleton models are how view models share state: when GuidesPrimerViewModel sets
        /// HasSeenGuidesPrimerPage, GuidesPageViewModel sees it on the same instance.
        /// </summary>
        private static void AddModels(this IServiceCollection services)
        {
            services.AddSingleton<IEveryDollarUserProfileModel, EveryDollarUserProfileModel>();
            services.AddSingleton<IIntakeSurveyModel, IntakeSurveyModel>();
            services.AddSingleton<IModulesModel, ModulesModel>();
            services.AddSingleton<IRecommendationsModel, RecommendationsModel>();
            services.AddSingleton<ISimulationsModel, SimulationsModel>();
            services.AddSingleton<ISmartMoneyEnrollmentModel, SmartMoneyEnrollmentModel>();
            services.AddSingleton<ISmartMoneyOnboardingModel, SmartMoneyOnboardingModel>();
            services.AddSingleton<ISmartMoneyRecommendationsSurveyModel, SmartMoneyRecommendationsSurveyModel>();
            services.AddSingleton<IUnitsModel, UnitsModel>();
            services.AddSingleton<INextUnitModel, NextUnitModel>();
            services.AddSingleton<INextThreeUnitsModel, NextThreeUnitsModel>();
        }
        
        /// <summary>
        /// Transient view models that subscribe to singleton model events, as GuidesPageViewModel
        /// does, must be disposed to unsubscribe. Otherwise the singleton's handler list keeps them
        /// alive.
        /// </summary>
        private static void AddViewModels(this IServiceCollection services)
        {
            services.AddTransient<GuidesPageViewModel>();
            services.AddTransient<GuidesPrimerViewModel>();
            services.AddTransient<RecommendationsOnboardingResultsPageViewModel>();
            services.AddTransient<RecommendationsOnboardingViewModel>();
            services.AddTransient<RecommendationsPrimerViewModel>();
            services.AddTransient<SmartMoneyAnyDebtQuestionPageViewModel>();
            services.AddTransient<SmartMoneyBetaExperienceViewModel>();
            services.AddTransient<SmartMoneyBudgetPrimerViewModel>();
            services.AddTransient<SmartMoneyDebugViewModel>();
            services.AddTransient<SmartMovesListViewModel>();
            services.AddTransient<SmartMoneyOptInSummaryViewModel>();
            services.AddTransient<SmartMoneyOptInPageViewModel>();
            services.AddTransient<SmartMoneyOptOutPageViewModel>();
            services.AddTransient<SmartMoneyPreferencesViewModel>();
            services.AddTransient<SmartMoneyProfileViewModel>();
            services.AddTransient<SmartMoneyTransactionsPrimerViewModel>();
            services.AddTransient<SmartMovesLoadingViewModel>();
            services.AddTransient<UnitViewModel>();
        }
    }
}
