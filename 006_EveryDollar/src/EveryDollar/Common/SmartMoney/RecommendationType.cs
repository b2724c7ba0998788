/*
 * Lists recommendation types, and the type-level StringEnumConverter makes Newtonsoft.Json write
 * each member as its EnumMember text (MonthlyMargin becomes "MONTHLY_MARGIN") and read that text
 * back.
 */
using Newtonsoft.Json.Converters;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace EveryDollar.Common.SmartMoney;

/// <summary>
/// An enumeration of recommendation types
/// </summary>
[JsonConverter(typeof(StringEnumConverter))]
public enum RecommendationType
{
    [EnumMember(Value = "MINDSET")]
    Mindset,

    [EnumMember(Value = "ONE_TIME_MARGIN")]
    OneTimeMargin,

    [EnumMember(Value = "MONTHLY_MARGIN")]
    MonthlyMargin,

    [EnumMember(Value = "PROVIDER_PROPERTY_AND_CASUALTY")]
    ProviderPropertyAndCasualty,

    [EnumMember(Value = "BUDGET_ACTIVITY")]
    BudgetActivity,

    /// <summary>
    /// Text that matches no member makes StringEnumConverter throw instead of picking this member.
    /// </summary>
    [EnumMember(Value = "UNAVAILABLE")]
    Unavailable
}
