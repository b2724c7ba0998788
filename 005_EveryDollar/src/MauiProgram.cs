#if ANDROID
using Android.App;
using Android.Content.PM;
#endif
using EveryDollar.Common;
using EveryDollar.Shared.AppsFlyer;
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.LifecycleEvents;

namespace EveryDollar
{
	public static class MauiProgram
	{
		private static void ConfigureBugsnag(Bugsnag.Maui.BugsnagBuilder configure)
		{
			configure.WithApiKey(BugsnagApiKey)
				.WithReleaseStage(BugsnagReleaseStage);
		}

		private static string BugsnagApiKey => "YOUR_BUGSNAG_API_KEY";
		private static Bugsnag.Maui.ReleaseStage BugsnagReleaseStage => Bugsnag.Maui.ReleaseStage.Production;

		private static void ConfigureLifecycleEvents(ILifecycleBuilder lifecycle)
		{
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
