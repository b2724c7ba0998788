/*
 * Lists the top money goals, each paired through EnumMember with the upper-case text that a
 * serializer honoring that attribute uses.
 */
using System.Runtime.Serialization;

namespace EveryDollar.Common.EveryDollarUserProfile;

/// <summary>
/// An enumeration of the top money goals types
/// </summary>
public enum TopMoneyGoal
{
    [EnumMember(Value = "PAY_OFF_DEBT")]
    PayOffDebt,

    [EnumMember(Value = "STOP_LIVING_PAYCHECK_TO_PAYCHECK")]
    StopLivingPaycheckToPaycheck,

    [EnumMember(Value = "SAVE_FOR_RETIREMENT")]
    SaveForRetirement,

    [EnumMember(Value = "SAVE_FOR_A_HOME")]
    SaveForAHome,

    [EnumMember(Value = "SAVE_FOR_KIDS_COLLEGE")]
    SaveForKidsCollege,

    /// <summary>
    /// Travel is last, so its numeric value is 5, and inserting members earlier would shift it.
    /// </summary>
    [EnumMember(Value = "TRAVEL")]
    Travel
}
