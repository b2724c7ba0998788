// Stand-in for every remote host the app and its libraries call. It listens on 127.0.0.1 only,
// keeps its data in memory and computes each answer from the requests it got. One area per remote
// service (Areas/<Service>/): its endpoints, plus a store class registered here.
using Server.Areas.BankConnectService;
using Server.Areas.BudgetService;
using Server.Areas.DebtSnowballService;
using Server.Areas.IdentityProvider;
using Server.Areas.MobileBffUser;
using Server.Areas.MobileStatus;
using Server.Areas.Profile;
using Server.Areas.Segment;
using Server.Areas.SmartMoney;
using Server.Areas.SubscriptionService;
using Server.Areas.TransactionService;
using Server.Areas.UserPreferenceService;
using Server.Areas.UserService;

namespace Server;

public static class Program
{
    public const string DefaultUrl = "http://127.0.0.1:5080";

    public static void Main(string[] args) => Create(args).Run();

    public static WebApplication Create(string[] args)
    {
        var builder = WebApplication.CreateBuilder(args);
        if (builder.Configuration["urls"] is null)
        {
            builder.WebHost.UseUrls(DefaultUrl);
        }

        builder.Services.AddSingleton<SegmentStore>();
        builder.Services.AddSingleton<UserStore>();
        builder.Services.AddSingleton<UserPreferenceStore>();
        builder.Services.AddSingleton<DebtSnowballStore>();
        builder.Services.AddSingleton<SubscriptionStore>();
        builder.Services.AddSingleton<BudgetStore>();
        builder.Services.AddSingleton<TransactionStore>();
        builder.Services.AddSingleton<BankConnectStore>();
        builder.Services.AddSingleton<MobileStatusStore>();
        builder.Services.AddSingleton<AccountStore>();
        builder.Services.AddSingleton<MobileBffUserStore>();
        builder.Services.AddSingleton<ProfileStore>();
        builder.Services.AddSingleton<SmartMoneyStore>();

        var app = builder.Build();
        app.Use(PremiumOnly);
        app.MapSegment();
        app.MapUserService();
        app.MapUserPreferenceService();
        app.MapDebtSnowballService();
        app.MapSubscriptionService();
        app.MapBudgetService();
        app.MapTransactionService();
        app.MapBankConnectService();
        app.MapMobileStatus();
        app.MapIdentityProvider();
        app.MapMobileBffUser();
        app.MapProfile();
        app.MapSmartMoney();
        return app;
    }

    /// <summary>
    /// The premium areas (bank connect, insights, fill schedules and the paycheck plan, Smart Money's
    /// recommendations, the permissions cache's premium check) answer only an account with an active
    /// subscription; any other caller gets 403. A request without a caller goes on (401). Smart Money's
    /// opt-in stays open: the app's intake link reaches it for any user.
    /// </summary>
    private static Task PremiumOnly(HttpContext context, RequestDelegate next)
    {
        var request = context.Request;
        var path = request.Path.Value ?? "";
        var premium = PremiumAreas.Any(area => path.StartsWith(area, StringComparison.OrdinalIgnoreCase))
            || path.Contains("/fill-schedules", StringComparison.OrdinalIgnoreCase)
            || (HttpMethods.IsGet(request.Method) && path.Equals("/permissions/cache", StringComparison.OrdinalIgnoreCase));
        if (premium && BudgetServiceEndpoints.CallerKey(request) is { } user && !context.RequestServices.GetRequiredService<MobileBffUserStore>().IsPremium(user))
        {
            context.Response.StatusCode = StatusCodes.Status403Forbidden;
            return Task.CompletedTask;
        }

        return next(context);
    }

    private static readonly string[] PremiumAreas =
        ["/api/accounts", "/api/institutions", "/api/insights", "/api/smartmoney/recommendation"];

    /// <summary>Starts the server in-process on a free 127.0.0.1 port; its address is the result's Urls.First().</summary>
    public static async Task<WebApplication> StartAsync()
    {
        var app = Create(["--urls", "http://127.0.0.1:0"]);
        await app.StartAsync();
        return app;
    }
}
