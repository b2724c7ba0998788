/*
 * Lists the two fill schedule interval kinds. StringEnumConverter and EnumMember make JSON use
 * "DAY_OF_MONTH" and "DAY_OF_WEEK" rather than numbers.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace EveryDollar.Domains.PaycheckPlanning.Models;

[JsonConverter(typeof(StringEnumConverter))]
public enum FillScheduleInterval
{
	[EnumMember(Value = "DAY_OF_MONTH")]
	DayOfMonth,
	[EnumMember(Value = "DAY_OF_WEEK")]
	DayOfWeek
}
