using EveryDollar.Common.SmartMoney;
using Newtonsoft.Json;

namespace Lorrivik.SelsaRa.MobileBff.Client.Contracts.Recommendation;

/// <summary>
/// Status and both margins are sent, null ones included.
/// </summary>
public class UpdateRecommendationContract
{
    [JsonProperty("status")]
    public RecommendationTaskStatus? Status { get; set; }

    [JsonProperty("monthlyMarginAmount")]
    public decimal? MonthlyMargin { get; init; }

    [JsonProperty("oneTimeMarginAmount")]
    public decimal? OneTimeMargin { get; init; }
}
