/*
 * Declares the answer sets for user profile survey questions as enums. Each member carries an
 * EnumMember value, an upper-snake-case string that a data-contract serializer writes and reads in
 * place of the C# name. Renaming a member keeps that string, while editing a Value or removing a
 * member changes which incoming strings can map to a member. Members also take implicit integer
 * values in declaration order from zero, so reordering or inserting members shifts the number each
 * one has.
 */
using System;
using System.Runtime.Serialization;

namespace EveryDollar.Common.EveryDollarUserProfile;

/// <summary>
/// Six answers about cash envelope use; for example OneCategory has value 1 and serializes as
/// ONE_CATEGORY.
/// </summary>
public enum CashEnvelopeUsage
{
    [EnumMember(Value = "NONE")]
    None,
    [EnumMember(Value = "ONE_CATEGORY")]
    OneCategory,
    [EnumMember(Value = "TWO_CATEGORIES")]
    TwoCategories,
    [EnumMember(Value = "THREE_CATEGORIES")]
    ThreeCategories,
    [EnumMember(Value = "FOUR_OR_MORE_CATEGORIES")]
    FourOrMorCategories,
    [EnumMember(Value = "NOT_FAMILIAR")]
    NotFamiliar
}

/// <summary>
/// Four answers about retirement contributions, ending with Unsure at value 3.
/// </summary>
public enum ContributingToRetirementStatus
{
    [EnumMember(Value = "CONTRIBUTE_A_PERCENTAGE")]
    ContributePercentage,
    [EnumMember(Value = "CONTRIBUTE_A_MONTHLY_AMOUNT")]
    ContributeMonthlyAmount,
    [EnumMember(Value = "DO_NOT_CONTRIBUTE")]
    DoNotContribute,
    [EnumMember(Value = "UNSURE")]
    Unsure
}

/// <summary>
/// Five credit card count ranges, from ZERO at value 0 to TEN_OR_MORE at value 4.
/// </summary>
public enum CreditCardCount
{
    [EnumMember(Value = "ZERO")]
    Zero,
    [EnumMember(Value = "ONE_TO_TWO")]
    OneToTwo,
    [EnumMember(Value = "THREE_TO_SIX")]
    ThreeToSix,
    [EnumMember(Value = "SEVEN_TO_NINE")]
    SevenToNine,
    [EnumMember(Value = "TEN_OR_MORE")]
    TenOrMore
}

/// <summary>
/// Four recency buckets for the last credit card use, widening from PAST_WEEK at 0 to OVER_A_YEAR
/// at 3.
/// </summary>
public enum CreditCardLastUsage
{
    [EnumMember(Value = "PAST_WEEK")]
    PastWeek,
    [EnumMember(Value = "PAST_MONTH")]
    PastMonth,
    [EnumMember(Value = "PAST_YEAR")]
    PastYear,
    [EnumMember(Value = "OVER_A_YEAR")]
    OverAYear
}

/// <summary>
/// Three lesson lengths in five-minute steps, then NoCommitment at value 3.
/// </summary>
public enum DailyLessonCommitment
{
    [EnumMember(Value = "FIVE_MINUTES")]
    FiveMinutes,
    [EnumMember(Value = "TEN_MINUTES")]
    TenMinutes,
    [EnumMember(Value = "FIFTEEN_MINUTES")]
    FifteenMinutes,
    [EnumMember(Value = "NO_COMMITMENT")]
    NoCommitment
}

/// <summary>
/// Four levels of planning, from NO_PLAN at 0 to INTENTIONAL_PLAN at 3.
/// </summary>
public enum DebtFreeTimeframeConfidence
{
    [EnumMember(Value = "NO_PLAN")]
    NoPlan,
    [EnumMember(Value = "UNINTENTIONAL_PLAN")]
    UnintentionalPlan,
    [EnumMember(Value = "SOME_PLAN")]
    SomePlan,
    [EnumMember(Value = "INTENTIONAL_PLAN")]
    IntentionalPlan
}

/// <summary>
/// Five payoff approaches; DebtAvalanche is value 2 and travels as DEBT_AVALANCHE.
/// </summary>
public enum DebtPayoffApproach
{
    [EnumMember(Value = "MINIMUM_PAYMENTS")]
    MinimumPayments,
    [EnumMember(Value = "DEBT_SNOWBALL")]
    DebtSnowball,
    [EnumMember(Value = "DEBT_AVALANCHE")]
    DebtAvalanche,
    [EnumMember(Value = "PAYING_EXTRA_ON_MORE_THAN_ONE_DEBT")]
    PayingExtraOnMoreThanOneDebt,
    [EnumMember(Value = "STRUGGLING")]
    Struggling
}

/// <summary>
/// Five year-range buckets for the payoff estimate, shortest first, valued 0 to 4.
/// </summary>
public enum DebtPayoffTimeframeEstimate
{
    [EnumMember(Value = "LESS_THAN_ONE_YEAR")]
    LessThanOneYear,
    [EnumMember(Value = "ONE_TO_TWO_YEARS")]
    OneToTwoYears,
    [EnumMember(Value = "TWO_TO_THREE_YEARS")]
    TwoToThreeYears,
    [EnumMember(Value = "THREE_TO_FIVE_YEARS")]
    ThreeToFiveYears,
    [EnumMember(Value = "FIVE_YEARS_OR_MORE")]
    FiveYearsOrMore
}

/// <summary>
/// Yes, no or unsure answer, valued 0 to 2.
/// </summary>
public enum DebtsInEveryDollarStatus
{
    [EnumMember(Value = "YES")]
    Yes,
    [EnumMember(Value = "NO")]
    No,
    [EnumMember(Value = "UNSURE")]
    Unsure
}

/// <summary>
/// Four places an emergency fund may be held, from checking at 0 to investment at 3.
/// </summary>
public enum EmergencyFundLocation
{
    [EnumMember(Value = "CHECKING_ACCOUNT")]
    CheckingAccount,
    [EnumMember(Value = "DEDICATED_SAVINGS_ACCOUNT")]
    DedicatedSavingsAccount,
    [EnumMember(Value = "MIXED_SAVINGS_ACCOUNT")]
    MixedSavingsAccount,
    [EnumMember(Value = "INVESTMENT_ACCOUNT")]
    InvestmentAccount
}
/// <summary>
/// Same three strings as DebtsInEveryDollarStatus, but a separate type, so values of one do not
/// convert to the other without a cast.
/// </summary>
public enum EmergencyFundMonthlyContributionStatus
{
    [EnumMember(Value = "YES")]
    Yes,
    [EnumMember(Value = "NO")]
    No,
    [EnumMember(Value = "UNSURE")]
    Unsure
}
/// <summary>
/// Who makes the decisions, ME, SPOUSE or BOTH, valued 0 to 2.
/// </summary>
public enum FinancialDecisionMakerStatus
{
    [EnumMember(Value = "ME")]
    Me,
    [EnumMember(Value = "SPOUSE")]
    Spouse,
    [EnumMember(Value = "BOTH")]
    Both
}

/// <summary>
/// Only MALE at 0 and FEMALE at 1 are defined, so any other incoming string has no member to map
/// to.
/// </summary>
public enum Gender
{
    [EnumMember(Value = "MALE")]
    Male,
    [EnumMember(Value = "FEMALE")]
    Female
}

/// <summary>
/// Four motivations, valued 0 to 3, with STOP_LIVING_PAYCHECK_TO_PAYCHECK first.
/// </summary>
public enum GetOutOfDebtMotivation
{
    [EnumMember(Value = "STOP_LIVING_PAYCHECK_TO_PAYCHECK")]
    StopLivingPaycheckToPaycheck,
    [EnumMember(Value = "BUILD_WEALTH")]
    BuildWealth,
    [EnumMember(Value = "RETIRE_COMFORTABLY")]
    RetireComfortably,
    [EnumMember(Value = "HAVE_FUN")]
    HaveFun
}

/// <summary>
/// Hour buckets split at 40, 50 and 60, so 45 hours falls in FortyOneToFifty at value 1; NotWorking
/// is last at 4.
/// </summary>
public enum HoursWorkedPerWeek
{
    [EnumMember(Value = "FORTY_OR_LESS")]
    FortyOrLess,
    [EnumMember(Value = "FORTY_ONE_TO_FIFTY")]
    FortyOneToFifty,
    [EnumMember(Value = "FIFTY_ONE_TO_SIXTY")]
    FiftyOneToSixty,
    [EnumMember(Value = "MORE_THAN_SIXTY")]
    MoreThanSixty,
    [EnumMember(Value = "NOT_WORKING")]
    NotWorking
}

/// <summary>
/// The integer value equals the child count for Zero through Four, e.g. Three is 3, but FiveOrMore
/// is 5 and PreferNotToSay is 6.
/// </summary>
public enum KidsLivingAtHome
{
    [EnumMember(Value = "ZERO")]
    Zero,
    [EnumMember(Value = "ONE")]
    One,
    [EnumMember(Value = "TWO")]
    Two,
    [EnumMember(Value = "THREE")]
    Three,
    [EnumMember(Value = "FOUR")]
    Four,
    [EnumMember(Value = "FIVE_OR_MORE")]
    FiveOrMore,
    [EnumMember(Value = "PREFER_NOT_TO_SAY")]
    PreferNotToSay
}

/// <summary>
/// Six statuses, not in alphabetical order, so Married is 2 and Single is 4.
/// </summary>
public enum MaritalStatus
{
    [EnumMember(Value = "DIVORCED")]
    Divorced,
    [EnumMember(Value = "ENGAGED")]
    Engaged,
    [EnumMember(Value = "MARRIED")]
    Married,
    [EnumMember(Value = "DATING")]
    Dating,
    [EnumMember(Value = "SINGLE")]
    Single,
    [EnumMember(Value = "WIDOWED")]
    Widowed
}

/// <summary>
/// Four commitment levels, from FullyCommitted at 0 through two partial levels to value 3.
/// </summary>
public enum NoDebtCommitmentStatus
{
    [EnumMember(Value = "FULLY_COMMITTED")]
    FullyCommitted,
    [EnumMember(Value = "BORROW_FOR_BIG_PURCHASES_ONLY")]
    BorrowForBigPurchasesOnly,
    [EnumMember(Value = "CREDIT_CARDS_ONLY")]
    CreditCardsOnly,
    [EnumMember(Value = "NOT_COMMITED")]
    NotCommited
}

/// <summary>
/// Same members and strings as CreditCardCount, yet a distinct type, so moving a value between the
/// two needs a cast or a mapping.
/// </summary>
public enum NumberOfCreditCards
{
    [EnumMember(Value = "ZERO")]
    Zero,
    [EnumMember(Value = "ONE_TO_TWO")]
    OneToTwo,
    [EnumMember(Value = "THREE_TO_SIX")]
    ThreeToSix,
    [EnumMember(Value = "SEVEN_TO_NINE")]
    SevenToNine,
    [EnumMember(Value = "TEN_OR_MORE")]
    TenOrMore
}

/// <summary>
/// Owed, refund or unsure, valued 0 to 2.
/// </summary>
public enum PreviousTaxRefundStatus
{
    [EnumMember(Value = "OWED")]
    Owed,
    [EnumMember(Value = "REFUND")]
    Refund,
    [EnumMember(Value = "UNSURE")]
    Unsure
}

/// <summary>
/// ListenedToShowAndTakenFpu at 2 covers both single answers before it, and None is last at 3.
/// </summary>
public enum LorrivikFamiliarity
{
    [EnumMember(Value = "LISTENED_TO_SHOW")]
    ListenedToShow,
    [EnumMember(Value = "TAKEN_FPU")]
    TakenFpu,
    [EnumMember(Value = "LISTENED_TO_SHOW_AND_TAKEN_FPU")]
    ListenedToShowAndTakenFpu,
    [EnumMember(Value = "NONE")]
    None
}
