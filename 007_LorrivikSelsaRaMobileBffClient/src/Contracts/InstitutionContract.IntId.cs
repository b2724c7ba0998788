/*
 * Institution search results and connect links exchanged with the service. InstitutionContract
 * carries both a numeric Id and a string InstitutionId, and InstitutionLinkContract wraps one URL.
 */
using System;
using Newtonsoft.Json;

namespace Lorrivik.SelsaRa.MobileBff.Client.Contracts;

public class InstitutionContract
{
    [JsonProperty("id")] public int Id { get; set; }

    [JsonProperty("institutionId")] public string InstitutionId { get; set; }

    [JsonProperty("institutionName")] public string InstitutionName { get; set; }

    /// <summary>
    /// This is a non-nullable DateTime, so a missing key leaves DateTime.MinValue.
    /// </summary>
    [JsonProperty("established")] public DateTime Established { get; set; }

    [JsonProperty("tableText")] public string TableText { get; set; }

    [JsonProperty("lastUpdated")] public DateTime LastUpdated { get; set; }

    [JsonProperty("primaryColor")] public string PrimaryColor { get; set; }

    [JsonProperty("secondaryColor")] public string SecondaryColor { get; set; }

    [JsonProperty("enabled")] public bool Enabled { get; set; }
}

public class InstitutionLinkContract
{
    public InstitutionLinkContract(string link)
    {
        Link = link;
    }

    /// <summary>
    /// The attribute lets Newtonsoft.Json use the private setter when it writes Link.
    /// </summary>
    [JsonProperty]
    public string Link { get; private set; }
}
