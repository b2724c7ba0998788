using EveryDollar.Shared.DebtSnowball.ApiClient.Contracts;
using EveryDollar.Shared.DebtSnowball.Models;

namespace EveryDollar.Shared.DebtSnowball.Extensions;

/// <summary>
/// Extensions for <see cref="DebtType" />.
/// </summary>
public static class DebtTypeExtensions
{
    /// <summary>
    /// Converts given debt type to resource image.
    /// </summary>
    public static string ToDebtImage(this DebtType debtType) =>
        debtType switch
        {
            DebtType.CreditCard => "debt_type_credit_card",
            DebtType.Automotive => "debt_type_car",
            DebtType.StudentLoan => "debt_type_student_loan",
            DebtType.RetirementLoan => "debt_type_401k_loan",
            DebtType.BankLoan => "debt_type_bank",
            DebtType.Medical => "debt_type_medical",
            DebtType.Family => "debt_type_family",
            DebtType.RealEstateLoan => "debt_type_real_estate",
            DebtType.IRS => "debt_type_irs",
            DebtType.Other => "debt_type_other",
            _ => "debt_type_other"
        };

    /// <summary>
    /// Converts given contract type to debt snowball debt model.
    /// </summary>
    public static DebtType ToModel(this DebtTypeContract? contract) =>
        contract switch
        {
            DebtTypeContract.CreditCard => DebtType.CreditCard,
            DebtTypeContract.Automotive => DebtType.Automotive,
            DebtTypeContract.StudentLoan => DebtType.StudentLoan,
            DebtTypeContract.RetirementLoan => DebtType.RetirementLoan,
            DebtTypeContract.BankLoan => DebtType.BankLoan,
            DebtTypeContract.Medical => DebtType.Medical,
            DebtTypeContract.Family => DebtType.Family,
            DebtTypeContract.RealEstateLoan => DebtType.RealEstateLoan,
            DebtTypeContract.IRS => DebtType.IRS,
            _ => DebtType.Other
        };

    /// <summary>
    /// Converts given contract type to budget debt type.
    /// </summary>
    public static Domains.Budget.Models.DebtType ToDebtTypeModel(this DebtTypeContract? contract) =>
        contract switch
        {
            DebtTypeContract.CreditCard => Domains.Budget.Models.DebtType.CreditCard,
            DebtTypeContract.Automotive => Domains.Budget.Models.DebtType.Automotive,
            DebtTypeContract.StudentLoan => Domains.Budget.Models.DebtType.StudentLoan,
            DebtTypeContract.RetirementLoan => Domains.Budget.Models.DebtType.RetirementLoan,
            DebtTypeContract.BankLoan => Domains.Budget.Models.DebtType.BankLoan,
            DebtTypeContract.Medical => Domains.Budget.Models.DebtType.Medical,
            DebtTypeContract.Family => Domains.Budget.Models.DebtType.Family,
            DebtTypeContract.RealEstateLoan => Domains.Budget.Models.DebtType.RealEstateLoan,
            DebtTypeContract.IRS => Domains.Budget.Models.DebtType.IRS,
            _ => Domains.Budget.Models.DebtType.Other
        };
}
