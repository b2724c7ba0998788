/*
 * Domain debt categories; the members match DebtTypeContract name for name and in the same order.
 */
using EveryDollar.Common;

namespace EveryDollar.Shared.DebtSnowball.Models;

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
