#if ANDROID
using Android.App;
using Android.Content.PM;
using EveryDollar.Shared.Controls;
using EveryDollar.Shared.Controls.DragAndDrop;
using EveryDollar.Shared.Handlers;
#endif
using EveryDollar.Common;
using EveryDollar.Common.User;
using EveryDollar.Shared.AppsFlyer;
using EveryDollar.Shared.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using Bugsnag.Maui;
using Lorrivik.DesignSystem.Mobile;
using Lorrivik.Logging.Core;
using Lorrivik.Logging.Loggers.Mobile;
using Lorrivik.Logging.Transports.Segment;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.LifecycleEvents;
using NortaVex.Connect.Sdk;

namespace EveryDollar
{
	public static class MauiProgram
	{
		/// <summary>
		/// Makes the handler every HTTP client of the app ends in. A host that is not a phone
		/// sets it before CreateMauiApp to send the app's traffic elsewhere.
		/// </summary>
		public static Func<HttpMessageHandler> CreateHttpMessageHandler { get; set; } = () => new HttpClientHandler();

		public static MauiApp CreateMauiApp()
		{
			var builder = MauiApp.CreateBuilder();
			builder.UseMauiApp<App>()
				.AddLorrivikDesignSystem()
				.ConfigureLifecycleEvents(ConfigureLifecycleEvents)
				.UseBugsnag(ConfigureBugsnag)
				.UseLorrivikLogger(logger => logger
					.WithUserIdProvider(() => Startup.ServiceProvider?.GetService<IUserModel>()?.Axid)
					.WithAnonymousIdProvider(Shared.Providers.AnonymousIdProvider.Instance.GetAnonymousId)
					.WithSuperProperties(GetSuperProperties)
					.WithSegmentBatchTransport(SegmentChannel.Mobile, (serviceProvider, segment) => segment
							.WithWriteKey(SegmentWriteKey)
							.WithCacheDirectory(FileSystem.CacheDirectory)
							.WithTransportRequestHandler(serviceProvider.GetRequiredService<HttpMessageHandler>()),
						BatchContextProvider.GetBatchContext, GetSegmentIntegrations)
					.WithTransport(new AppCenterTransport())
					.WithTransport(new BugsnagBreadcrumbTransport()))
				.UseExceptionLogger(new AppCenterLogger().LogException)
				.UseNortaVexConnect();

			// Transient, so each client owns its handler and one client's disposal leaves the others working.
			builder.Services.AddTransient(_ => CreateHttpMessageHandler());
			builder.Services.AddSingleton(Configuration.EnvironmentSettings.Production);
			builder.Services.AddSingleton<Prisatix.MAUI.IPrisatix>(Prisatix.MAUI.Agent.Instance);
#if ANDROID
			builder.ConfigureMauiHandlers(handlers => handlers
				.AddHandler<AppShell, AppShellHandler>()
				.AddHandler<AlignedDatePicker, AlignedDatePickerHandler>()
				.AddHandler<AlignedPicker, AlignedPickerHandler>()
				.AddHandler<Shared.Authentication.Views.AuthenticatedWebView, AuthenticatedWebViewHandler>()
				.AddHandler<Budget.BudgetListView, BudgetListViewHandler>()
				.AddHandler<Domains.Budget.Controls.BudgetListView.BudgetListViewOld, Domains.Budget.Controls.BudgetListView.BudgetListViewOldHandler>()
				.AddHandler<Domains.Budget.Pages.BudgetPage, Domains.Budget.Pages.BudgetPageHandler>()
				.AddHandler<Domains.Budget.Pages.BudgetPageOld, Domains.Budget.Pages.BudgetPageOldHandler>()
				.AddHandler<Domains.Budget.Controls.BudgetScrollView.BudgetScrollView, Domains.Budget.Controls.BudgetScrollView.BudgetScrollViewHandler>()
				.AddHandler<Domains.Budget.Views.Budget.SuggestedItemView, SuggestedItemViewHandler>()
				.AddHandler<Domains.Budget.Views.Budget.UndoBannerView, UndoBannerViewHandler>()
				.AddHandler<Domains.Transactions.Controls.TransactionListView.TransactionListView, Domains.Transactions.Controls.TransactionListView.TransactionListViewHandler>()
				.AddHandler<ButtonSearchBar, ButtonSearchBarHandler>()
				.AddHandler<CoinDrawerCollectionView, CoinDrawerCollectionViewHandler>()
				.AddHandler<DraggableCoin, DraggableCoinHandler>()
				.AddHandler<UndoCoin, UndoCoinHandler>()
				.AddHandler<EntryLabel, EntryLabelHandler>()
				.AddHandler<Shared.Controls.KeyboardBar.KeyboardBarView, KeyboardBarViewHandler>()
				.AddHandler<Shared.Controls.Buttons.LorrivikButton, LorrivikButtonHandler>()
				.AddHandler<SwipeViewExt, SwipeViewExtHandler>()
				.AddHandler<UnstyledEditor, UnstyledEditorHandler>());
#endif
			builder.Services.AddApplicationServices();
			builder.ConfigureContainer(new ResetableServiceProviderFactory());

			return builder.Build();
		}

		private static void ConfigureBugsnag(Bugsnag.Maui.BugsnagBuilder configure)
		{
			configure.WithApiKey(BugsnagApiKey)
				.WithReleaseStage(BugsnagReleaseStage);
		}

		private static string BugsnagApiKey => "YOUR_BUGSNAG_API_KEY";
		private static string SegmentWriteKey => "YOUR_SEGMENT_WRITE_KEY";
		private static Bugsnag.Maui.ReleaseStage BugsnagReleaseStage => Bugsnag.Maui.ReleaseStage.Production;

		private static void ConfigureLifecycleEvents(ILifecycleBuilder lifecycle)
		{
#if ANDROID
			// A link opens the app (OnCreate) or reaches it while running (OnNewIntent).
			lifecycle.AddAndroid(android => android
				.OnCreate((activity, _) => HandleAppLink(activity.Intent?.DataString))
				.OnNewIntent((_, intent) => HandleAppLink(intent?.DataString)));
#endif
		}

		private static void HandleAppLink(string url)
		{
			// RelativeOrAbsolute lets relative strings through as well; unparseable ones are
			// dropped, as are links that arrive when no Application exists yet.
			if (Uri.TryCreate(url, UriKind.RelativeOrAbsolute, out var uri))
				Microsoft.Maui.Controls.Application.Current?.SendOnAppLinkRequestReceived(uri);
		}

		private static IEnumerable<KeyValuePair<string, object>> GetSegmentIntegrations()
		{
			yield return new KeyValuePair<string, object>("AppsFlyer", AppsFlyer());
		}

		private static IEnumerable<(string, Func<object>)> GetSuperProperties(IServiceProvider serviceProvider)
		{
			// Resolved lazily on each read, so the current UserType is sent rather than the value
			// at startup.
			yield return ("UserType", () => serviceProvider.GetRequiredService<AppData>().UserType);
		}

		internal static IEnumerable<KeyValuePair<string, object>> AppsFlyer()
		{
			yield return new KeyValuePair<string, object>("appsFlyerId", AppsFlyerService.Instance?.GetAppsFlyerId());
		}
	}

#if ANDROID
	/// <summary>
	/// NoHistory keeps the callback screen off the back stack once sign-in or logout returns.
	/// </summary>
	[Activity(NoHistory = true, LaunchMode = LaunchMode.SingleTop, Exported = true)]
	[IntentFilter(new[] { Android.Content.Intent.ActionView },
		Categories = new[] { Android.Content.Intent.CategoryDefault, Android.Content.Intent.CategoryBrowsable },
		DataScheme = "com.everydollar.app",
		DataHosts = new[] { "auth", "logout" },
		AutoVerify = true)]
	public class WebAuthenticatorActivity : Microsoft.Maui.Authentication.WebAuthenticatorCallbackActivity
	{
	}
#endif

	public class ResetableServiceProviderFactory : Microsoft.Extensions.DependencyInjection.IServiceProviderFactory<object>, IResetableServiceProvider, IServiceProvider, IKeyedServiceProvider
	{
		private IServiceCollection services;
		private Microsoft.Extensions.DependencyInjection.ServiceProvider serviceProvider;
		public static IServiceProvider ServiceProvider { get; private set; }

		public IServiceProvider CreateServiceProvider(object containerBuilder)
		{
			serviceProvider = services.BuildServiceProvider(new Microsoft.Extensions.DependencyInjection.ServiceProviderOptions
			{
				ValidateOnBuild = true
			});

			// The static exposes this wrapper, not the inner provider, so holders of it see the
			// provider that replaces it after Reset or SwitchEnvironment.
			ServiceProvider = this;

			return this;
		}

		object Microsoft.Extensions.DependencyInjection.IServiceProviderFactory<object>.CreateBuilder(IServiceCollection services)
		{
			this.services = services;
			// Registers this factory itself, so services can ask for IResetableServiceProvider to
			// trigger a reset or an environment switch.
			this.services.AddSingleton<IResetableServiceProvider>(this);
			// The returned builder is never used; CreateServiceProvider builds from the collection
			// captured here, so CreateBuilder must run first.
			return new object();
		}

		public void Reset()
		{
			// Rebuilds from the current collection without ValidateOnBuild, so a bad registration
			// fails only when resolved. The old provider is replaced, not disposed, so its
			// singletons live on.
			serviceProvider = services.BuildServiceProvider();
		}

		public void SwitchEnvironment(Configuration.ApiEnvironment environment)
		{
			IServiceCollection newServices = new ServiceCollection();

			// Every descriptor is copied except EnvironmentSettings, so exactly one registration
			// of it is left after the switch; the singleton added below replaces the old one.
			foreach (var service in services.Where(sd => sd.ServiceType != typeof(Configuration.EnvironmentSettings)))
			{
				newServices.Add(service);
			}

			EveryDollar.Configuration.EnvironmentSettings environmentSettings = environment switch
			{
				EveryDollar.Configuration.ApiEnvironment.Production => EveryDollar.Configuration.EnvironmentSettings.Production,
				EveryDollar.Configuration.ApiEnvironment.QA         => EveryDollar.Configuration.EnvironmentSettings.Qa,
				EveryDollar.Configuration.ApiEnvironment.Test       => EveryDollar.Configuration.EnvironmentSettings.Test,
				_                                                   => throw new ArgumentOutOfRangeException(nameof(environment), environment, "The provided apiEnvironment is not supported.")
			};

			newServices.AddSingleton(environmentSettings);

			// Reset must run after this swap, or the rebuilt provider would still hold the old
			// environment.
			services = newServices;

			Reset();
		}

		public object GetService(Type serviceType)
		{
			return serviceProvider.GetService(serviceType)!;
		}

		// MAUI looks up keyed services (such as the alert handlers) through the provider it is given.
		public object GetKeyedService(Type serviceType, object serviceKey) =>
			serviceProvider.GetKeyedService(serviceType, serviceKey);

		public object GetRequiredKeyedService(Type serviceType, object serviceKey) =>
			serviceProvider.GetRequiredKeyedService(serviceType, serviceKey);
	}
}
