/*
 * Service registration extensions that return the same collection so calls can be chained. One
 * adds the transaction suggestion service as a singleton; the other creates a MobileLogger over an
 * AppCenterLogger unless LorrivikLogger.Logger is already set.
 */
using EveryDollar.Domains.Transactions.Services;
using EveryDollar.Shared.Logging;
using EveryDollar.Shared.Services;
using Lorrivik.Logging.Core;
using Lorrivik.Logging.Loggers.Mobile;

namespace EveryDollar.Shared;

public static class ViewsBootstrapper
{
    public static IServiceCollection AddViewServices(this IServiceCollection services)
    {
        services.AddSingleton<ITransactionSuggestionService, TransactionSuggestionService>();

        return services;
    }

    public static IServiceCollection AddMobileLogging(this IServiceCollection services)
    {
        if (LorrivikLogger.Logger != null)
        {
            return services;
        }

        // The instance is not kept here; only the static LorrivikLogger.Logger check above refers
        // to it.
        new MobileLogger(new AppCenterLogger());

        return services;
    }
}
