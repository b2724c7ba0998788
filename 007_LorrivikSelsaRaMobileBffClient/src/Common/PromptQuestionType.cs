/*
 * Question kinds a prompt can ask, each with the wire name that EnumMember assigns.
 */
using System.Runtime.Serialization;

namespace Lorrivik.SelsaRa.MobileBff.Client.Common;

public enum PromptQuestionType
{
    [EnumMember(Value = "binary")]
    Binary,
    [EnumMember(Value = "five_point_scale")]
    FivePointScale,
    [EnumMember(Value = "single_selection")]
    SingleSelection,
    [EnumMember(Value = "number")]
    Number,
    [EnumMember(Value = "currency")]
    Currency,
    [EnumMember(Value = "percentage")]
    Percentage,
    [EnumMember(Value = "freeform_text")]
    FreeformText,
    [EnumMember(Value = "multiple_selection")]
    MultipleSelection,
    [EnumMember(Value = "phone_number")]
    PhoneNumber,
    /// <summary>
    /// Phone shares PhoneNumber's numeric value, so the two compare as equal.
    /// </summary>
    Phone = PhoneNumber
}
