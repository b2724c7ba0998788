/*
 * Supplies the production endpoints, client ids and keys for the EnvironmentSettings contract. Its
 * internal constructor limits creation to this assembly, and EnvironmentSettings.Production holds
 * one shared instance.
 */
using System;

namespace EveryDollar.Configuration
{
    public class ProductionSettings : EnvironmentSettings
    {
        /// <summary>
        /// The name passed here becomes the Environment text, which is kept apart from the
        /// ApiEnvironment enum below.
        /// </summary>
        internal ProductionSettings()
            : base("Production")
        {
        }

        public override ApiEnvironment ApiEnvironment => ApiEnvironment.Production;
        /// <summary>
        /// Each expression-bodied property builds a new Uri on every read, so callers comparing
        /// results should compare values, not references.
        /// </summary>
        public override Uri AppVersionLockoutHostName => new("https://www.budgetapp.example/");
        public override string Auth0ClientId => "YOUR_AUTH0_PRODUCTION_CLIENT_ID";
        public override string Auth0Domain => "id.company.example";
        public override Uri ManageAccountUri => new("https://account.company.example/");
        public override Uri ManageSubscriptionUri => new("https://account.company.example/subscriptions");
        public override string OptimizelyKey => "YOUR_OPTIMIZELY_PRODUCTION_SDK_KEY";
        public override Uri OutageStatusHostName => new("https://www.budgetapp.example/");
        public override Uri LorrivikPlusTrackUrl => new("https://www.courses.example/track/");
        public override Uri SurveyApiHostName => new("https://api.surveys.example/");
        public override Uri ProtectionsHomeAndAutoUri => new("https://trusted.company.example/protections/home-and-auto/get-started?utm_source=everydollar-mobile&utm_medium=referral&utm_campaign=lorrivik_pros_page&utm_term=protections_bu&utm_content=trustedlead_everydollar&lead_source=every_dollar_mobile");
        public override string UserRatingSurveyId => "YOUR_PRODUCTION_SURVEY_ID";

        /// <summary>
        /// Unlike the rest, this is an auto-property with an initializer, so this host can be
        /// replaced at runtime and the new value lasts on the shared instance.
        /// </summary>
        public override Uri EveryDollarMobileBffHostName { get; set; } = new("https://mobile.budgetapp.example/");
    }
}
