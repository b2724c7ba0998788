/*
 * Kinds of budget item; StringEnumConverter with the EnumMember values makes Json.NET write
 * strings such as "sinking_fund" instead of integers.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Lorrivik.SelsaRa.Budget.Client.Contracts;

[JsonConverter(typeof(StringEnumConverter))]
public enum BudgetItemType
{
    [EnumMember(Value = "income")]
    Income = 0,

    [EnumMember(Value = "expense")]
    Expense = 1,

    [EnumMember(Value = "debt")]
    Debt = 2,

    [EnumMember(Value = "sinking_fund")]
    SinkingFund = 3
}
