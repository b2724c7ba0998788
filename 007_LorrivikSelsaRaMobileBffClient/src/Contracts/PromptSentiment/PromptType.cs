/*
 * Kinds of prompt step with their EnumMember wire names. binary and five_point_scale also appear
 * in PromptQuestionType, which is a separate type.
 */
using System.Runtime.Serialization;

namespace Lorrivik.SelsaRa.MobileBff.Client.Contracts.PromptSentiment;

public enum PromptType
{
    [EnumMember(Value = "binary")]
    Binary,
    [EnumMember(Value = "celebration")]
    Celebration,
    [EnumMember(Value = "five_point_scale")]
    FivePointScale,
    [EnumMember(Value = "text")]
    Text,
    [EnumMember(Value = "title")]
    Title,
    [EnumMember(Value = "video")]
    Video,
    [EnumMember(Value = "question")]
    Question,
    [EnumMember(Value = "done")]
    Done,
    [EnumMember(Value = "phone_opt_in")]
    PhoneOptIn
}
