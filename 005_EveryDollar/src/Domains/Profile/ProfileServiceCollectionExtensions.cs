/*
 * Registers the profile area's services with the dependency injection container: a survey service
 * built by a factory, then singleton data sources, repositories and models, then the view models.
 * AddProfile runs the view-model step itself and returns the same collection so registrations can
 * be chained.
 */
using EveryDollar.Common;
using EveryDollar.Domains.Profile.DataAccess;
using EveryDollar.Domains.Profile.Models;
using EveryDollar.Domains.Profile.Services;
using EveryDollar.Domains.Profile.ViewModels;
using Microsoft.Extensions.DependencyInjection;
using Lorrivik.Logging.Loggers.Mobile;

namespace EveryDollar.Domains.Profile;

public static class ProfileServiceCollectionExtensions
{
    public static IServiceCollection AddProfile(this IServiceCollection services)
    {
        // The factory resolves the client and AppData when the survey service is first requested,
        // and passes GetBatchContext as a delegate, so the service receives a method it can call
        // rather than a value fixed here.
        services.AddSingleton<ISurveryService, SurveyService>(sp => new(
                sp.GetRequiredService<Lorrivik.SelsaRa.MobileBff.Client.IBffClient>(),
                BatchContextProvider.GetBatchContext,
                sp.GetRequiredService<AppData>()
            ));

        // Each of these is created once and shared by every consumer for the container's lifetime.
        services.AddSingleton<ILorrivikProData, LorrivikProData>();
        services.AddSingleton<ILearnVideoData, LearnVideoData>();
        services.AddSingleton<ILorrivikProsRepository, LorrivikProsRepository>();
        services.AddSingleton<ILearnRepository, LearnRepository>();
        services.AddSingleton<ILorrivikProsModel, LorrivikProsModel>();
        services.AddSingleton<ILearnModel, LearnModel>();

        AddProfileViewModels(services);

        return services;
    }

    private static IServiceCollection AddProfileViewModels(this IServiceCollection services)
    {
        services.AddTransient<FeedbackPageViewModel>();
        // Settings is the only singleton view model, so every page resolving it shares one
        // instance and its state; the others are built anew on each resolve.
        services.AddSingleton<SettingsViewModel>();
        services.AddTransient<RemindersViewModel>();
        services.AddTransient<ProfileViewModel>();
        services.AddTransient<LorrivikProsViewModel>();
        services.AddTransient<NotificationPrimerViewModel>();
        services.AddTransient<LearnVideoPageViewModel>();
        services.AddTransient<WelcomeBannerViewModel>();
        services.AddTransient<WelcomeVideosViewModel>();
        services.AddTransient<PersonalizeVideosViewModel>();
        services.AddTransient<QuickTipsViewModel>();
        services.AddTransient<BankHelpViewModel>();
        services.AddTransient<DialBudgetViewModel>();

        return services;
    }
}
