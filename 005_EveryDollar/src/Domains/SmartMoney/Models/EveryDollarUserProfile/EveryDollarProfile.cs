/*
 * Holds a user's financial profile answers as read-only, nullable values: ages, incomes and
 * monetary amounts, plus enum answers for habits, goals and household details. Every property is
 * init-only, so a profile is filled once through an object initializer and cannot change
 * afterwards. EveryDollarUserProfileModel exposes it to observers.
 */
using EveryDollar.Common.EveryDollarUserProfile;
using EveryDollar.Domains.SmartMoney.Extensions;
using Lorrivik.SelsaRa.MobileBff.Client.Contracts.EveryDollarUserProfile;

namespace EveryDollar.Domains.SmartMoney.Models.EveryDollarUserProfile;

/// <summary>
/// A null property means the contract carried no value for that field; no property has a default
/// other than null.
/// </summary>
public class EveryDollarProfile
{
    /// <summary>
    /// Whole years; nullable because the value can be absent from the contract.
    /// </summary>
    public int? Age { get; init; }
    /// <summary>
    /// Monetary amounts throughout this class are long, which avoids int overflow; no unit or scale
    /// is applied anywhere in the mapping.
    /// </summary>
    public long? AnnualIncome { get; init; }
    public CashEnvelopeUsage? CashEnvelopeUsage { get; init; }
    public long? ContributingToRetirementMonthlyAmount { get; init; }
    public ContributingToRetirementStatus? ContributingToRetirementStatus { get; init; }
    /// <summary>
    /// Kept separate from NumberOfCreditCards further down; the two use different enum types and
    /// are mapped independently.
    /// </summary>
    public CreditCardCount? CreditCardsCount { get; init; }
    public DailyLessonCommitment? DailyLessonCommitment { get; init; }
    public DebtPayoffApproach? DebtPayoffApproach { get; init; }
    /// <summary>
    /// The property name speaks of debt payoff, but the type is DebtFreeTimeframeConfidence; the
    /// mapping copies it across without change.
    /// </summary>
    public DebtFreeTimeframeConfidence? DebtPayoffTimeframeConfidence { get; init; }
    public DebtPayoffTimeframeEstimate? DebtPayoffTimeframeEstimate { get; init; }
    public DebtsInEveryDollarStatus? DebtsInEveryDollarStatus { get; init; }
    public long? EatingOutMonthlyAmount { get; init; }
    public long? EmergencyFundAmount { get; init; }
    public EmergencyFundLocation? EmergencyFundLocation { get; init; }
    public long? EmergencyFundMonthlyContributionAmount { get; init; }
    public EmergencyFundMonthlyContributionStatus? EmergencyFundMonthlyContributionStatus { get; init; }
    public FinancialDecisionMakerStatus? FinancialDecisionMakerStatus { get; init; }
    public Gender? Gender { get; init; }
    public GetOutOfDebtMotivation? GetOutOfDebtMotivation { get; init; }
    public HoursWorkedPerWeek? HoursWorkedPerWeek { get; init; }
    public KidsLivingAtHome? KidsLivingAtHome { get; init; }
    public CreditCardLastUsage? LastTimeUsedCreditCards { get; init; }
    public MaritalStatus? MaritalStatus { get; init; }
    public NoDebtCommitmentStatus? NoDebtCommitmentStatus { get; init; }
    public long? NonRetirementBondAmount { get; init; }
    public long? NonRetirementCertificateOfDepositAmount { get; init; }
    public long? NonRetirementCryptoCurrencyAmount { get; init; }
    public long? NonRetirementGoldAmount { get; init; }
    public long? NonRetirementMutualFundAmount { get; init; }
    public long? NonRetirementSingleStockAmount { get; init; }
    /// <summary>
    /// Independent of CreditCardsCount. Neither property is derived from the other.
    /// </summary>
    public NumberOfCreditCards? NumberOfCreditCards { get; init; }
    /// <summary>
    /// Occupation fields for both the user and the spouse are plain strings rather than enums, so
    /// any text the contract carries is kept as is.
    /// </summary>
    public string? Occupation { get; init; }
    public long? PreviousTaxRefundAmount { get; init; }
    public PreviousTaxRefundStatus? PreviousTaxRefundStatus { get; init; }
    /// <summary>
    /// The type is LorrivikFamiliarity, even though the property name differs.
    /// </summary>
    public LorrivikFamiliarity? WeldaRexFamiliarity { get; init; }
    /// <summary>
    /// The spouse fields reuse the user's own types, such as ContributingToRetirementStatus and
    /// HoursWorkedPerWeek. Code that handles the user's values can therefore handle the spouse's
    /// too.
    /// </summary>
    public int? SpouseAge { get; init; }
    public long? SpouseAnnualIncome { get; init; }
    public long? SpouseContributingToRetirementMonthlyAmount { get; init; }
    public ContributingToRetirementStatus? SpouseContributingToRetirementStatus { get; init; }
    public string? SpouseFirstName { get; init; }
    public HoursWorkedPerWeek? SpouseHoursWorkedPerWeek { get; init; }
    public string? SpouseOccupation { get; init; }
    public SpouseOnBoardStatus? SpouseOnBoardStatus { get; init; }
    public long? StuffToSellAmount { get; init; }
    public TopMoneyGoal? TopMoneyGoal { get; init; }
    public VacationPlan? VacationPlan { get; init; }
    public long? VacationSavingsMonthlyAmount { get; init; }
    /// <summary>
    /// Stored separately from VacationSavingsMonthlyAmount; neither amount is computed from the
    /// other.
    /// </summary>
    public long? VacationsSavingsTotalAmount { get; init; }
}
