/*
 * Holds an asset's content type and URI, both defaulting to empty strings.
 */
namespace EveryDollar.Domains.SmartMoney.Models.Prompts;

public class AssetModel
{
    public string ContentType { get; set; } = string.Empty;
    public string Uri { get; set; } = string.Empty;
}
