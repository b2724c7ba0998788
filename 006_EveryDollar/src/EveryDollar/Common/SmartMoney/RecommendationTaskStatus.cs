/*
 * Lists the statuses a recommendation task can hold, each mapped by EnumMember to upper-case text
 * for serializers that honor that attribute.
 */
using System.Runtime.Serialization;

namespace EveryDollar.Common.SmartMoney;

/// <summary>
/// An enumeration of recommendation task statuses
/// </summary>
public enum RecommendationTaskStatus
{
    /// <summary>
    /// Available is value 0, so it is also the default.
    /// </summary>
    [EnumMember(Value = "AVAILABLE")]
    Available,

    [EnumMember(Value = "COMMITTED")]
    Committed,

    [EnumMember(Value = "COMPLETED")]
    Completed,

    [EnumMember(Value = "DECLINED")]
    Declined,

    [EnumMember(Value = "DELETED")]
    Deleted,

    [EnumMember(Value = "REJECTED")]
    Rejected
}
