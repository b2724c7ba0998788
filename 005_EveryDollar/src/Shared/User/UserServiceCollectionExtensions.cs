/*
 * Registers the user and purchase services. Repositories and models are singletons, so one
 * instance holds their state for the container's lifetime. View models are transients, so every
 * resolution builds a fresh one.
 */
using EveryDollar.Common.User;
using EveryDollar.Shared.User.Models;
using EveryDollar.Shared.User.Models.Purchase;
using EveryDollar.Shared.User.Services;
using EveryDollar.Shared.User.Services.Purchase;
using EveryDollar.Shared.User.ViewModels;
using EveryDollar.Shared.User.ViewModels.Profile;
using EveryDollar.Shared.User.ViewModels.Purchase;
using Plugin.InAppBilling;
using Microsoft.Extensions.DependencyInjection;

namespace EveryDollar.Shared.User;

public static class UserServiceCollectionExtensions
{
    public static IServiceCollection AddUser(this IServiceCollection services)
    {
        services.AddSingleton<IUserRepository, UserRepository>();
        services.AddSingleton<IPurchaseRepository, PurchaseRepository>();
        services.AddSingleton<IUserModel, UserModel>();
        services.AddSingleton<IPurchaseModel, PurchaseModel>();
        services.AddSingleton<ILorrivikPlusPurchaseModel, LorrivikPlusPurchaseModel>();
        // The static factory returns CrossInAppBilling.Current when IInAppBilling is first
        // resolved, and the container keeps that instance.
        services.AddSingleton<IInAppBilling>(static _ => CrossInAppBilling.Current);
        services.AddTransient<PremiumTagViewModel>();
        services.AddTransient<IUpgradeViewModel, UpgradeViewModel>();
        services.AddTransient<ConfirmationViewModel>();
        services.AddTransient<ProfileNameViewModel>();
        services.AddTransient<HeaderIconViewModel>();
        services.AddTransient<ILorrivikPlusPurchaseViewModel, LorrivikPlusPurchaseViewModel>();
        return services;
    }
}
