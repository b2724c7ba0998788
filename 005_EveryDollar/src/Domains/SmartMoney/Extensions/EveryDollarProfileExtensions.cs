/*
 * Converts a user profile contract received from the client library into the app's immutable
 * EveryDollarProfile model. It is a plain property-by-property copy with no conversion, validation
 * or defaults, so any value that is null on the contract stays null on the model.
 */
using EveryDollar.Domains.SmartMoney.Models.EveryDollarUserProfile;
using Lorrivik.SelsaRa.MobileBff.Client.Contracts.EveryDollarUserProfile;

namespace EveryDollar.Domains.SmartMoney.Extensions;

/// <summary>
/// Holds only the extension that maps a profile contract onto the domain model; the model's
/// init-only setters mean an object initializer like this one is the only way to fill a profile.
/// </summary>
public static class EveryDollarProfileExtensions
{
    /// <summary>
    /// Every model property is assigned straight from the contract property of the same name. A new
    /// field therefore has to be added to EveryDollarProfile and copied here, or it stays null on
    /// the model. Calling this on a null contract throws NullReferenceException at the first
    /// property read, because the contract is never null-checked.
    /// </summary>
    public static EveryDollarProfile ToModel(this EveryDollarUserProfileContract contract)
    {
        // The assignments follow the model's alphabetical order, except WeldaRexFamiliarity, which
        // sits in the same position as in the model's declaration. Keeping both lists in step
        // makes a missing mapping easy to spot.
        return new EveryDollarProfile
        {
            Age = contract.Age,
            AnnualIncome = contract.AnnualIncome,
            CashEnvelopeUsage = contract.CashEnvelopeUsage,
            ContributingToRetirementMonthlyAmount = contract.ContributingToRetirementMonthlyAmount,
            ContributingToRetirementStatus = contract.ContributingToRetirementStatus,
            CreditCardsCount = contract.CreditCardsCount,
            DailyLessonCommitment = contract.DailyLessonCommitment,
            DebtPayoffApproach = contract.DebtPayoffApproach,
            DebtPayoffTimeframeConfidence = contract.DebtPayoffTimeframeConfidence,
            DebtPayoffTimeframeEstimate = contract.DebtPayoffTimeframeEstimate,
            DebtsInEveryDollarStatus = contract.DebtsInEveryDollarStatus,
            EatingOutMonthlyAmount = contract.EatingOutMonthlyAmount,
            EmergencyFundAmount = contract.EmergencyFundAmount,
            EmergencyFundLocation = contract.EmergencyFundLocation,
            EmergencyFundMonthlyContributionAmount = contract.EmergencyFundMonthlyContributionAmount,
            EmergencyFundMonthlyContributionStatus = contract.EmergencyFundMonthlyContributionStatus,
            FinancialDecisionMakerStatus = contract.FinancialDecisionMakerStatus,
            Gender = contract.Gender,
            GetOutOfDebtMotivation = contract.GetOutOfDebtMotivation,
            HoursWorkedPerWeek = contract.HoursWorkedPerWeek,
            KidsLivingAtHome = contract.KidsLivingAtHome,
            LastTimeUsedCreditCards = contract.LastTimeUsedCreditCards,
            MaritalStatus = contract.MaritalStatus,
            NoDebtCommitmentStatus = contract.NoDebtCommitmentStatus,
            NonRetirementBondAmount = contract.NonRetirementBondAmount,
            NonRetirementCertificateOfDepositAmount = contract.NonRetirementCertificateOfDepositAmount,
            NonRetirementCryptoCurrencyAmount = contract.NonRetirementCryptoCurrencyAmount,
            NonRetirementGoldAmount = contract.NonRetirementGoldAmount,
            NonRetirementMutualFundAmount = contract.NonRetirementMutualFundAmount,
            NonRetirementSingleStockAmount = contract.NonRetirementSingleStockAmount,
            NumberOfCreditCards = contract.NumberOfCreditCards,
            Occupation = contract.Occupation,
            PreviousTaxRefundAmount = contract.PreviousTaxRefundAmount,
            PreviousTaxRefundStatus = contract.PreviousTaxRefundStatus,
            WeldaRexFamiliarity = contract.WeldaRexFamiliarity,
            SpouseAge = contract.SpouseAge,
            SpouseAnnualIncome = contract.SpouseAnnualIncome,
            SpouseContributingToRetirementMonthlyAmount = contract.SpouseContributingToRetirementMonthlyAmount,
            SpouseContributingToRetirementStatus = contract.SpouseContributingToRetirementStatus,
            SpouseFirstName = contract.SpouseFirstName,
            SpouseHoursWorkedPerWeek = contract.SpouseHoursWorkedPerWeek,
            SpouseOccupation = contract.SpouseOccupation,
            SpouseOnBoardStatus = contract.SpouseOnBoardStatus,
            StuffToSellAmount = contract.StuffToSellAmount,
            TopMoneyGoal = contract.TopMoneyGoal,
            VacationPlan = contract.VacationPlan,
            VacationSavingsMonthlyAmount = contract.VacationSavingsMonthlyAmount,
            VacationsSavingsTotalAmount = contract.VacationsSavingsTotalAmount
        };
    }
}
