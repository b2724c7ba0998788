/*
 * Two debt sub-types that Newtonsoft.Json reads and writes as their EnumMember strings rather than
 * numbers.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace SelsaRa.Common;

[JsonConverter(typeof(StringEnumConverter))]
public enum BudgetGroupSubType
{
    [EnumMember(Value = "budget_debt")] BudgetDebt,
    [EnumMember(Value = "snowball_debt")] SnowballDebt
}
