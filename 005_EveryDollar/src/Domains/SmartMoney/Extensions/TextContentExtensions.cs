/*
 * Parses a JSON array of text content elements and never returns null: empty input, a JSON null,
 * or text that fails to deserialize all yield an empty list.
 */
using EveryDollar.Domains.SmartMoney.Models.TextContent;
using Newtonsoft.Json;

namespace EveryDollar.Domains.SmartMoney.Extensions;

public static class TextContentExtensions
{
    public static List<TextContentElement> ParseTextContent(this string textContentString)
    {
        if (string.IsNullOrEmpty(textContentString))
        {
            return new List<TextContentElement>();
        }

        try
        {
            return JsonConvert.DeserializeObject<List<TextContentElement>>(textContentString) ??
                   new List<TextContentElement>();
        }
        catch (Exception)
        {
            return new List<TextContentElement>();
        }
    }
}
