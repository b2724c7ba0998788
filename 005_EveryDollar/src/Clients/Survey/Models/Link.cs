/*
 * A link whose "href" property is bound by an explicit name.
 */
namespace EveryDollar.Clients.Survey.Models;

public class Link
{
    [Newtonsoft.Json.JsonProperty("href")]
    public string? Href { get; set; }
}
