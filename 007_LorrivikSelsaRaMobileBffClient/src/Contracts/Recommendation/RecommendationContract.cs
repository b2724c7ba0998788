/*
 * A recommendation as read from the service: text, status, links to convince and decline units,
 * monthly and one-time margin amounts, an applicability flag and a type.
 */
using System;
using EveryDollar.Common.SmartMoney;
using Newtonsoft.Json;

namespace Lorrivik.SelsaRa.MobileBff.Client.Contracts.Recommendation;

public class RecommendationContract
{
    [JsonProperty("id")]
    public string Id { get; init; }

    [JsonProperty("title")]
    public string Title { get; init; }

    [JsonProperty("description")]
    public string Description { get; init; }

    [JsonProperty("status")]
    public RecommendationTaskStatus? Status { get; init; }

    /// <summary>
    /// These links are Uri values, and GetUnitAsync has an overload that takes a Uri directly.
    /// </summary>
    [JsonProperty("convinceUnitUri")]
    public Uri ConvinceUnitUri { get; init; }

    [JsonProperty("declineUnitUri")]
    public Uri DeclineUnitUri { get; init; }
    
    [JsonProperty("monthlyMarginAmount")]
    public decimal? MonthlyMarginAmount { get; init; }

    [JsonProperty("oneTimeMarginAmount")]
    public decimal? OneTimeMarginAmount { get; init; }

    [JsonProperty("isApplicable")]
    public bool? IsApplicable { get; init; }

    [JsonProperty("recommendationType")]
    public RecommendationType? RecommendationType { get; init; }
}
