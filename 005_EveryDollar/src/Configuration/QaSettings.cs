/*
 * QA counterpart of the production settings, with the same members and hosts on QA subdomains. It
 * can be created only within this assembly and is shared through EnvironmentSettings.Qa.
 */
using System;

namespace EveryDollar.Configuration
{
    public class QaSettings : EnvironmentSettings
    {
        /// <summary>
        /// "QA" becomes Environment, and ApiEnvironment below gives the matching enum value.
        /// </summary>
        internal QaSettings()
            : base("QA")
        {
        }

        public override ApiEnvironment ApiEnvironment => ApiEnvironment.QA;
        /// <summary>
        /// Expression-bodied, so a fresh Uri is made on each access rather than cached.
        /// </summary>
        public override Uri AppVersionLockoutHostName => new("https://www.qa.budgetapp.example/");
        public override string Auth0ClientId => "YOUR_AUTH0_QA_CLIENT_ID";
        public override string Auth0Domain => "id.qa.company.example";
        public override Uri ManageAccountUri => new("https://account.qa.company.example/");
        public override Uri ManageSubscriptionUri => new("https://account.qa.company.example/subscriptions");
        public override string OptimizelyKey => "YOUR_OPTIMIZELY_QA_SDK_KEY";
        public override Uri OutageStatusHostName => new("https://www.qa.budgetapp.example/");
        public override Uri LorrivikPlusTrackUrl => new("https://www.qa.courses.example/track/");
        public override Uri SurveyApiHostName => new("https://api.qa.surveys.example/");
        public override Uri ProtectionsHomeAndAutoUri => new("https://trusted.qa.company.example/protections/home-and-auto/get-started?utm_source=everydollar-mobile&utm_medium=referral&utm_campaign=lorrivik_pros_page&utm_term=protections_bu&utm_content=trustedlead_everydollar&lead_source=every_dollar_mobile");
        /// <summary>
        /// QA and Test return the same survey id text.
        /// </summary>
        public override string UserRatingSurveyId => "YOUR_PREPRODUCTION_SURVEY_ID";

        /// <summary>
        /// The single settable host; assigning it changes what every reader of
        /// EnvironmentSettings.Qa sees from then on.
        /// </summary>
        public override Uri EveryDollarMobileBffHostName { get; set; } = new("https://mobile.qa.budgetapp.example/");
    }
}
