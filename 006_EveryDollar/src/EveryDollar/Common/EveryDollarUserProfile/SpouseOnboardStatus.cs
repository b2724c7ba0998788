/*
 * Lists the spouse on-board choices, each mapped by EnumMember to the upper-case text that
 * serializers honoring that attribute write and read.
 */
using System.Runtime.Serialization;

namespace EveryDollar.Common.EveryDollarUserProfile;

/// <summary>
/// An enumeration of the available spouse on-board statuses
/// </summary>
public enum SpouseOnBoardStatus
{
    /// <summary>
    /// Numeric values follow declaration order, from 0 through 4.
    /// </summary>
    [EnumMember(Value = "SPOUSE_NOT_INVOLVED")]
    SpouseNotInvolved,

    [EnumMember(Value = "SPOUSE_VIEWS_BUDGET")]
    SpouseViewsBudget,

    [EnumMember(Value = "SELF_NOT_INVOLVED")]
    SelfNotInvolved,

    [EnumMember(Value = "SELF_VIEWS_BUDGET")]
    SelfViewsBudget,

    [EnumMember(Value = "WORK_TOGETHER")]
    WorkTogether
}
