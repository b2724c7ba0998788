/*
 * Test-environment values for the EnvironmentSettings members. Test is also the ApiEnvironment
 * that LocalEnvironmentSelection returns when it finds no known choice.
 */
using System;

namespace EveryDollar.Configuration
{
    public class TestSettings : EnvironmentSettings
    {
        /// <summary>
        /// Passes "Test" as the Environment name. The internal constructor keeps creation inside
        /// this assembly, and EnvironmentSettings.Test holds the shared instance.
        /// </summary>
        internal TestSettings()
            : base("Test")
        {
        }

        public override ApiEnvironment ApiEnvironment => ApiEnvironment.Test;
        /// <summary>
        /// Each of these getters returns a newly built Uri or a constant string, so nothing here
        /// keeps state between reads.
        /// </summary>
        public override Uri AppVersionLockoutHostName => new("https://www.test.budgetapp.example/");
        public override string Auth0ClientId => "YOUR_AUTH0_TEST_CLIENT_ID";
        public override string Auth0Domain => "id.test.company.example";
        public override Uri ManageAccountUri => new("https://account.test.company.example/");
        public override Uri ManageSubscriptionUri => new("https://account.test.company.example/subscriptions");
        public override string OptimizelyKey => "YOUR_OPTIMIZELY_TEST_SDK_KEY";
        public override Uri OutageStatusHostName => new("https://www.test.budgetapp.example/");
        public override Uri LorrivikPlusTrackUrl => new("https://www.test.courses.example/track/");
        public override Uri SurveyApiHostName => new("https://api.test.surveys.example/");
        public override Uri ProtectionsHomeAndAutoUri => new("https://trusted.test.company.example/protections/home-and-auto/get-started?utm_source=everydollar-mobile&utm_medium=referral&utm_campaign=lorrivik_pros_page&utm_term=protections_bu&utm_content=trustedlead_everydollar&lead_source=every_dollar_mobile");
        /// <summary>
        /// Same survey id text as QaSettings.
        /// </summary>
        public override string UserRatingSurveyId => "YOUR_PREPRODUCTION_SURVEY_ID";

        /// <summary>
        /// Unlike the getters above, this host is stored, so it can be reassigned and it keeps the
        /// new value on the shared Test instance.
        /// </summary>
        public override Uri EveryDollarMobileBffHostName { get; set; } = new("https://mobile.test.budgetapp.example/");
    }
}
