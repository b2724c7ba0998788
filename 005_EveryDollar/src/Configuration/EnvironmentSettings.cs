/*
 * Abstract base for per-environment endpoints and keys. Each subclass fixes its own values, and
 * the three static fields each hold one shared instance.
 */
using System;

namespace EveryDollar.Configuration
{
    public abstract class EnvironmentSettings
    {
        /// <summary>
        /// Each field holds a single instance, so every reader of, say, Qa sees the same object.
        /// </summary>
        public static readonly EnvironmentSettings Production = new ProductionSettings();
        public static readonly EnvironmentSettings Qa = new QaSettings();
        public static readonly EnvironmentSettings Test = new TestSettings();

        protected EnvironmentSettings(string environment)
        {
            Environment = environment;
        }

        public string Environment { get; }
        public abstract string Auth0ClientId { get; }
        public abstract string Auth0Domain { get; }
        public abstract ApiEnvironment ApiEnvironment { get; }
        public abstract Uri AppVersionLockoutHostName { get; }
        /// <summary>
        /// This is the only settable member, so a value assigned through one of the shared
        /// instances stays for every later reader of that instance.
        /// </summary>
        public abstract Uri EveryDollarMobileBffHostName { get; set; }
        public abstract Uri ManageAccountUri { get; }
        public abstract Uri ManageSubscriptionUri { get; }
        public abstract string OptimizelyKey { get; }
        public abstract Uri OutageStatusHostName { get; }
        public abstract Uri LorrivikPlusTrackUrl { get; }
        public abstract Uri SurveyApiHostName { get; }
        public abstract Uri ProtectionsHomeAndAutoUri { get; }
        public abstract string UserRatingSurveyId { get; }

        /// <summary>
        /// These are static and fixed, so the redirect and CDN values are the same in every
        /// environment. The CDN property builds a new Uri on each read.
        /// </summary>
        public static string Auth0RedirectUrl => "com.everydollar.app://auth";
        public static string Auth0LogoutRedirectUrl => "com.everydollar.app://logout";

        public static Uri ContentDeliveryNetworkBaseUri => new("https://cdn.content.example/");
    }
}
