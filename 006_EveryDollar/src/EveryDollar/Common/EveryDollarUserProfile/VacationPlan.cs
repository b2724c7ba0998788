using System.Runtime.Serialization;

namespace EveryDollar.Common.EveryDollarUserProfile;

/// <summary>
/// An enumeration of the possible vacation plans
/// </summary>
public enum VacationPlan
{
    /// <summary>
    /// The EnumMember strings are the serialized form, so changing one breaks values already stored
    /// or sent.
    /// </summary>
    [EnumMember(Value = "NO_VACATION")]
    NoVacation,

    [EnumMember(Value = "VACATION_ALREADY_SAVED")]
    VacationAlreadySaved,

    [EnumMember(Value = "VACATION_MONTHLY_SAVINGS")]
    VacationMonthlySavings
}
