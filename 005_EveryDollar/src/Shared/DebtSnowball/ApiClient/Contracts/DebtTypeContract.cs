using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace EveryDollar.Shared.DebtSnowball.ApiClient.Contracts;

/// <summary>
/// Serialized through the EnumMember values, so renaming a member leaves the wire value unchanged
/// but changing a Value breaks the contract.
/// </summary>
[JsonConverter(typeof(StringEnumConverter))]
public enum DebtTypeContract
{
    /// <summary>
    /// credit Card
    /// </summary>
    [EnumMember(Value = "credit_card")]
    CreditCard,

    /// <summary>
    /// automotive Loan
    /// </summary>
    [EnumMember(Value = "automotive")]
    Automotive,

    /// <summary>
    /// student Loan
    /// </summary>
    [EnumMember(Value = "student_loan")]
    StudentLoan,

    /// <summary>
    /// retirement Loan
    /// </summary>
    [EnumMember(Value = "401k_loan")]
    RetirementLoan,

    /// <summary>
    /// bank Loan
    /// </summary>
    [EnumMember(Value = "bank_loan")]
    BankLoan,

    /// <summary>
    /// medical
    /// </summary>
    [EnumMember(Value = "medical")]
    Medical,

    /// <summary>
    /// family
    /// </summary>
    [EnumMember(Value = "family")]
    Family,

    /// <summary>
    /// real Estate Loan
    /// </summary>
    [EnumMember(Value = "real_estate_loan")]
    RealEstateLoan,

    /// <summary>
    /// irs
    /// </summary>
    [EnumMember(Value = "irs")]
    IRS,

    /// <summary>
    /// other
    /// </summary>
    [EnumMember(Value = "other")]
    Other
}
