/*
 * Debt categories that Json.NET reads and writes as their EnumMember strings; renaming a member
 * leaves the JSON unchanged, but editing a Value changes it.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
namespace Lorrivik.SelsaRa.Budget.Client.Contracts;

[JsonConverter(typeof(StringEnumConverter))]
public enum DebtType
{
    [EnumMember(Value = "credit_card")] CreditCard = 0,
    [EnumMember(Value = "automotive")] Automotive = 1,
    [EnumMember(Value = "student_loan")] StudentLoan = 2,
    /// <summary>
    /// The wire name "401k_loan" differs from the member name RetirementLoan.
    /// </summary>
    [EnumMember(Value = "401k_loan")] RetirementLoan = 3,
    [EnumMember(Value = "bank_loan")] BankLoan = 4,
    [EnumMember(Value = "medical")] Medical = 5,
    [EnumMember(Value = "family")] Family = 6,
    [EnumMember(Value = "real_estate_loan")] RealEstateLoan = 7,
    [EnumMember(Value = "irs")] IRS = 8,
    [EnumMember(Value = "other")] Other = 9
}
