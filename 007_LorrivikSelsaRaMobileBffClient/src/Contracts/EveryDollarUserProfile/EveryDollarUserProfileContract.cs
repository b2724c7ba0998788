/*
 * Holds a user's budgeting profile answers, as returned by GetProfileAsync, grouped into
 * onboarding, spouse and account facts. Every member is nullable, so an answer the profile lacks
 * stays null instead of becoming zero or the first enum value. With no JsonProperty attributes,
 * Newtonsoft.Json binds each member by its C# name.
 */
using EveryDollar.Common.EveryDollarUserProfile;

namespace Lorrivik.SelsaRa.MobileBff.Client.Contracts.EveryDollarUserProfile;

/// <summary>
/// Init-only setters mean a profile is filled once, by the deserializer or an object initializer,
/// and is not changed afterward.
/// </summary>
public class EveryDollarUserProfileContract
{
    //On-Board Account
    public CashEnvelopeUsage? CashEnvelopeUsage { get; init; }

    /// <summary>
    /// The JSON key follows the property name, DebtPayoffTimeframeConfidence, not the enum type's
    /// name.
    /// </summary>
    public DebtFreeTimeframeConfidence? DebtPayoffTimeframeConfidence { get; init; }

    public DebtPayoffApproach? DebtPayoffApproach { get; init; }

    public DebtPayoffTimeframeEstimate? DebtPayoffTimeframeEstimate { get; init; }

    public DebtsInEveryDollarStatus? DebtsInEveryDollarStatus { get; init; }

    public GetOutOfDebtMotivation? GetOutOfDebtMotivation { get; init; }

    public KidsLivingAtHome? KidsLivingAtHome { get; init; }

    public NoDebtCommitmentStatus? NoDebtCommitmentStatus { get; init; }

    public VacationPlan? VacationPlan { get; init; }

    public TopMoneyGoal? TopMoneyGoal { get; init; }

    public long? VacationSavingsMonthlyAmount { get; init; }

    /// <summary>
    /// The key is VacationsSavingsTotalAmount exactly as spelled here, because no attribute
    /// overrides it.
    /// </summary>
    public long? VacationsSavingsTotalAmount { get; init; }
    

    //Spouse Account
    public int? SpouseAge { get; init; }

    public long? SpouseAnnualIncome { get; init; }

    /// <summary>
    /// The spouse's retirement status reuses the account holder's enum type, so both accept the
    /// same set of values.
    /// </summary>
    public ContributingToRetirementStatus? SpouseContributingToRetirementStatus { get; init; }

    public long? SpouseContributingToRetirementMonthlyAmount { get; init; }
    
    /// <summary>
    /// This is a reference type, so null already means unanswered without a nullable marker.
    /// </summary>
    public string SpouseFirstName { get; init; }

    public HoursWorkedPerWeek? SpouseHoursWorkedPerWeek { get; init; }

    public string SpouseOccupation { get; init; }

    public SpouseOnBoardStatus? SpouseOnBoardStatus { get; init; }

    //Account
    public int? Age { get; init; }

    public long? AnnualIncome { get; init; }
    
    public ContributingToRetirementStatus? ContributingToRetirementStatus { get; init; }

    public long? ContributingToRetirementMonthlyAmount { get; init; }

    /// <summary>
    /// There are two credit-card count fields with different enum types, CreditCardCount here and
    /// NumberOfCreditCards below, and each binds to its own key.
    /// </summary>
    public CreditCardCount? CreditCardsCount { get; init; }

    public DailyLessonCommitment? DailyLessonCommitment { get; init; }

    public long? EatingOutMonthlyAmount { get; init; }

    public long? EmergencyFundAmount { get; init; }

    public EmergencyFundLocation? EmergencyFundLocation { get; init; }

    public long? EmergencyFundMonthlyContributionAmount { get; init; }

    public EmergencyFundMonthlyContributionStatus? EmergencyFundMonthlyContributionStatus { get; init; }

    public FinancialDecisionMakerStatus? FinancialDecisionMakerStatus { get; init; }

    public Gender? Gender { get; init; }

    public HoursWorkedPerWeek? HoursWorkedPerWeek { get; init; }

    public CreditCardLastUsage? LastTimeUsedCreditCards { get; init; }

    public MaritalStatus? MaritalStatus { get; init; }

    public long? NonRetirementBondAmount { get; init; }

    public long? NonRetirementCertificateOfDepositAmount { get; init; }

    public long? NonRetirementCryptoCurrencyAmount { get; init; }

    public long? NonRetirementGoldAmount { get; init; }

    public long? NonRetirementMutualFundAmount { get; init; }

    public long? NonRetirementSingleStockAmount { get; init; }

    public NumberOfCreditCards? NumberOfCreditCards { get; init; }

    public string Occupation { get; init; }

    public long? PreviousTaxRefundAmount { get; init; }

    public PreviousTaxRefundStatus? PreviousTaxRefundStatus { get; init; }

    /// <summary>
    /// The key is WeldaRexFamiliarity while the type is LorrivikFamiliarity, so renaming the
    /// property changes the key.
    /// </summary>
    public LorrivikFamiliarity? WeldaRexFamiliarity { get; init; }

    public long? StuffToSellAmount { get; init; }
}
