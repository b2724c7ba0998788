using EveryDollar.Common.SmartMoney;
using Newtonsoft.Json;

namespace Lorrivik.SelsaRa.MobileBff.Client.Contracts.Recommendation;

/// <summary>
/// Only Status is sent.
/// </summary>
public class UpdateRecommendationContract
{
    [JsonProperty("status")]
    public RecommendationTaskStatus? Status { get; init; }
}
