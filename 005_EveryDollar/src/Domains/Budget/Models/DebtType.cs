/*
 * Categories a debt can be classified under, ending with Other.
 */
namespace EveryDollar.Domains.Budget.Models;

public enum DebtType
{
    CreditCard,
    Automotive,
    StudentLoan,
    RetirementLoan,
    BankLoan,
    Medical,
    Family,
    RealEstateLoan,
    IRS,
    Other
}
