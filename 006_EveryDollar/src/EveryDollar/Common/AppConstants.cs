/*
 * Holds shared string, number, time and culture values for the app: user-type labels, help and
 * store addresses, network client settings, tutorial tip identifiers, preference key names, date
 * formats and input placeholder text. Every member is a compile-time constant or a static readonly
 * value, so none carries state or needs setup. Some are used by other code shown here.
 * AppData.SetUserType assigns the user-type labels. CurrencyHelper.AddCurrencyCommas formats with
 * CurrencyCultureInfo, and CurrencyHelper.FormatAsCents returns ZeroText.
 */
using System;
using System.Globalization;

namespace EveryDollar.Common;

public static class AppConstants
{
    /// <summary>
    /// Labels assigned by AppData.SetUserType, which checks SmartDollar before Premium and falls
    /// back to Free.
    /// </summary>
    public const string EveryDollarFreeUserType = "EveryDollar - Free";
    public const string EveryDollarPremiumUserType = "EveryDollar - Premium";
    public const string EveryDollarSmartDollarUserType = "EveryDollar - SmartDollar";

    /// <summary>
    /// Port 443 is the standard HTTPS port.
    /// </summary>
    public const int ClientPort = 443;
    public const string HelpUrl = "https://support.budget.example/hc/en-us";
    /// <summary>
    /// Help-center article addresses are built by appending a path to HelpUrl at compile time, so
    /// changing HelpUrl changes every constant that concatenates it.
    /// </summary>
    public const string ZendeskBankConnectionErrorUri = HelpUrl + "/articles/4412310659853";
    public const string PaycheckPlanningWhatIsSafeToSpendUrl = HelpUrl + "/articles/11667520933773#safe-to-spend";
    public const string PaycheckPlanningHelpUrl = HelpUrl + "/articles/11667520933773";
    public const string PaycheckPlanningFaqUrl = HelpUrl + "/articles/11298446782477";
    public const string DebtSyncHelpUrl = HelpUrl + "/articles/11972956062093";
    public const string IrsHelpUrl = "https://www.vendor.example/debt/tax-debt-relief";
    public const string DebtSnowballHelpUrl = "https://www.vendor.example/debt/what-debt-do-i-pay-off-first";
    public const string BudgetErrorHelpUrl = HelpUrl + "/articles/360037926192";
    public const string TermsOfUseUrl = "https://www.vendor.example/company/policies/terms-of-use";
    public const string PrivacyPolicyUrl = "https://www.vendor.example/company/policies/privacy-policy";
    public const string EveryDollarFreeUserShareUrl = "https://www.vendor.example/plus/everydollar?utm_source=mobileshare&utm_medium=mobilesharebutton&utm_campaign=mobileshareability&utm_id=vendor";
    public const string EveryDollarPremiumUserShareUrl = "https://www.vendor.example/plus/everydollar/share?utm_source=mobileshare&utm_medium=mobilesharebutton&utm_campaign=mobileshareability&utm_id=vendor";
    public const string BabyStepsAppleStore = "https://apps.apple.com/us/app/the-baby-steps/idBABY_STEPS_APP_ID";
    public const string BabyStepsAndroidStore = "https://play.google.com/store/apps/details?id=BABY_STEPS_PACKAGE_ID&hl=en_US";
    public const string EveryDollarAppleStore = "https://apps.apple.com/us/app/everydollar-budget-your-money/idEVERYDOLLAR_APP_ID";
    public const string EveryDollarAndroidStore = "https://play.google.com/store/apps/details?id=EVERYDOLLAR_PACKAGE_ID";
    public const string FeatureRequestUrl = "https://portal.productboard.com/PRODUCTBOARD_PORTAL_ID/tabs/1-ideas";
    public const string SmartDollarHelpUrl = "https://support.workplace.example/hc/en-us";
    /// <summary>
    /// The ...App constants are URI schemes for opening an installed app directly; the matching
    /// ...Store constants point to the app's store listing.
    /// </summary>
    public const string LorrivikPlusAndroidApp = "PLUS_PACKAGE_ID://";
    public const string LorrivikPlusAndroidStore = "https://play.google.com/store/apps/details?id=PLUS_PACKAGE_ID";
    public const string LorrivikPlusAppleApp = "ramseyplus://";
    public const string LorrivikPlusAppleStore = "https://apps.apple.com/us/app/financialpeace-the-money-plan/idPLUS_APP_ID";
    public const string CantFindMyBankHelpCenter = HelpUrl + "/articles/360037926492-Can-t-Find-My-Bank";
    public const string GroupCoachingUrl = "https://www.vendor.example/plus/everydollar/group-coaching?int_fmt=button&int_cmpgn=everydollar-group-coaching&int_dept=everydollar_bu&int_dscpn=group_coaching_premium_users_mobile&int_lctn=in-app_mobile";
    public const string IntroToEveryDollarUrl = "https://www.vendor.example/plus/everydollar/intro-to-everydollar?int_fmt=button&int_cmpgn=everydollar-group-coaching&int_dept=everydollar_bu&int_dscpn=onboarding-budgeting-101-free-users_mobile&int_lctn=in-app_mobile";
    public const string AppVersionLockoutDialogTitle = "New Version Available";
    public const string AppVersionLockoutUpdateCta = "Update";
    public const string OkayText = "OK";
    public const string AppVersionLockoutElement = "VersionLockoutAcknowledged";
    public const string BudgetItemDetailsScreenName = "BudgetItemDetails";

    /// <summary>
    /// A fifteen-second default timeout; it is static readonly rather than const because a TimeSpan
    /// cannot be a compile-time constant.
    /// </summary>
    public static readonly TimeSpan ClientDefaultTimeOut = TimeSpan.FromSeconds(15);
    /// <summary>
    /// Paired values for Braze ad images: an expected aspect ratio of 3.2 and an allowed tolerance
    /// of 0.1.
    /// </summary>
    public const double BrazeAdExpectedAspectRatio = 3.2;
    public const double BrazeAdAspectRatioTolerance = 0.1;
    /// <summary>
    /// US English culture created once; with it the "N0" format groups thousands with commas, so
    /// 1234 prints as "1,234".
    /// </summary>
    public static readonly CultureInfo CurrencyCultureInfo = CultureInfo.CreateSpecificCulture("en-US");

    /// <summary>
    /// Tip identifiers are exact strings whose separators differ, ':' here and '.' in
    /// PaycheckPlanningSetupTipId, so copy them verbatim.
    /// </summary>
    public const string SplitTransactionTutorialTipId = "SplitTransaction:SelectMultipleItems";

    public const string TransactionsSyncTutorialTipId = "Transactions:SyncSchedule";
    public const string AccountConnectionTutorialTipId = "Accounts:NewAccountTimeline";
    public const string PaycheckPlanningSetupTipId = "PaycheckPlanning.Setup";

    /// <summary>
    /// Key names built with nameof, so each value equals its constant's name and renaming a
    /// constant also changes the key text.
    /// </summary>
    public const string CurrentBudgetViewState = nameof(CurrentBudgetViewState);
    public const string PreviousNotificationsEnabledStateKey = "PreviousNotificationsEnabledState";
    public const string PreviouslyEnabledPushNotifications = nameof(PreviouslyEnabledPushNotifications);
    public const string DueDateReminders = nameof(DueDateReminders);
    public const string HasLoggedInOnDevice = nameof(HasLoggedInOnDevice);
    public const string PreviouslyShownOnboarding = nameof(PreviouslyShownOnboarding);
    public const string PreviouslyShownNotificationPrimer = nameof(PreviouslyShownNotificationPrimer);
    public const string IsSafeToSpendEnabled = nameof(IsSafeToSpendEnabled);
    public const string DisplayWholeNumberUserPreference = nameof(DisplayWholeNumberUserPreference);
    public const string TrackTransactionsReminder = nameof(TrackTransactionsReminder);

    public const string PaycheckPlanningGuidanceStep = nameof(PaycheckPlanningGuidanceStep);
    public const string HasSeenPaycheckPlanningGuidanceFlow = nameof(HasSeenPaycheckPlanningGuidanceFlow);

    public const string HasSeenSmartMoneyEnrollmentOpportunity = nameof(HasSeenSmartMoneyEnrollmentOpportunity);
    public const string HasTakenSmartMoneyOnboardingSurvey = nameof(HasTakenSmartMoneyOnboardingSurvey);
    public const string ModalLastSeenDate = nameof(ModalLastSeenDate);
    /// <summary>
    /// A literal key that differs from the constant name, so renaming this constant leaves the key
    /// text unchanged.
    /// </summary>
    public const string IsDashboardEnabled = "IsUserInDashboardVariant";
    public const string DebugFeatureFlags = nameof(DebugFeatureFlags);
    public const string HasPreviouslySeenOneTapModal = nameof(HasPreviouslySeenOneTapModal);
    public const string CompletedLearnVideos = nameof(CompletedLearnVideos);

    public const string IsRatingAlertDisabled = nameof(IsRatingAlertDisabled);
    public const string LastRatingAlertDate = nameof(LastRatingAlertDate);
    public const string TrackedTransactionCount = nameof(TrackedTransactionCount);
    public const int TransactionCountThreshold = 10;
    public const int MinRatingAlertDuration = 30;
    /// <summary>
    /// The day is the literal 01, so any date formats as the first of its month: a mid-March date
    /// becomes yyyy-03-01 with its own year.
    /// </summary>
    public const string BudgetDateFormat = "yyyy-MM-01";
    /// <summary>
    /// Full month name followed by the four-digit year, such as "March" and then the year.
    /// </summary>
    public const string DashboardBudgetDateFormat = "MMMM yyyy";
    public const int BudgetMonthsStartRange = 24;
    public const int BudgetMonthsEndRange = 12;
    /// <summary>
    /// Angle-bracketed marker tokens; being plain strings, they must match character for character
    /// wherever they are searched for.
    /// </summary>
    public const string RequiredLinkTag = "<REQUIRED_LINK_TAG>";
    public const string LearnMoreLinkTag = "<LEARN_MORE_LINK_TAG>";
    /// <summary>
    /// Placeholder texts for empty inputs; ZeroText is also what CurrencyHelper.FormatAsCents
    /// returns for null or empty input.
    /// </summary>
    public const string CurrencyPlaceholderText = "$0.00";
    public const string PercentagePlaceholderText = "0%";
    public const string ZeroText = "0.00";
    public const int AnimationDuration = 350;
    /// <summary>
    /// A mask-style placeholder with one underscore per phone digit, ten in total.
    /// </summary>
    public const string PhoneNumberPlaceholderText = "(___) ___-____";
}
