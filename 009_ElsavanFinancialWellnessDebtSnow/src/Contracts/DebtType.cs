using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Elsavan.FinancialWellness.DebtSnowball.Client.Contracts
{
    /// <summary>
    ///     Defines the type of debt
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum DebtType
    {
        /// <summary>
        ///     Represents a credit-card type debt
        /// </summary>
        [EnumMember(Value = "credit_card")]
        CreditCard,

        /// <summary>
        ///     Represents an automotive-type debt
        /// </summary>
        [EnumMember(Value = "automotive")]
        Automotive,

        /// <summary>
        ///     Represents a student-loan type debt
        /// </summary>
        [EnumMember(Value = "student_loan")]
        StudentLoan,

        /// <summary>
        ///     Represents a retirement-loan type debt
        /// </summary>
        [EnumMember(Value = "401k_loan")]
        RetirementLoan,

        /// <summary>
        ///     Represents a bank-loan type debt
        /// </summary>
        [EnumMember(Value = "bank_loan")]
        BankLoan,

        /// <summary>
        ///     Represents a medical type debt
        /// </summary>
        [EnumMember(Value = "medical")]
        Medical,

        /// <summary>
        ///     Represents a family-loan type debt
        /// </summary>
        [EnumMember(Value = "family")]
        Family,

        /// <summary>
        ///     Represents a real-estate type debt
        /// </summary>
        [EnumMember(Value = "real_estate_loan")]
        RealEstateLoan,

        /// <summary>
        ///     Represents an IRS type debt
        /// </summary>
        [EnumMember(Value = "irs")]
        IRS,

        /// <summary>
        ///     Represents a generic type of debt
        /// </summary>
        [EnumMember(Value = "other")]
        Other
    }
}
