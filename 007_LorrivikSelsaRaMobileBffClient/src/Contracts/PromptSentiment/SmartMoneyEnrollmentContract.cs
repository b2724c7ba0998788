/*
 * Enrollment state returned by the SmartMoney status, opt-in and opt-out calls: a flag plus the
 * opt-in and opt-out times.
 */
using System;
using Newtonsoft.Json;

namespace Lorrivik.SelsaRa.MobileBff.Client.Contracts.PromptSentiment;

public class SmartMoneyEnrollmentContract
{
    [JsonProperty("status")]
    public bool Status { get; init; }

    [JsonProperty("metadata.optedInAt")]
    public DateTime OptedInAt { get; init; }

    [JsonProperty("metadata.optedOutAt")]
    public DateTime? OptedOutAt { get; init; }
}
