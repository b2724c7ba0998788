/*
 * Turns a list of text content elements into MAUI views, one per element and in input order. Each
 * element goes through a switch on its type that picks a per-type converter. If that throws,
 * including for a type the switch does not handle, the element is retried with its fallback type.
 * If there is no fallback type, or the retry also throws, an empty ContentView takes its place, so
 * one bad element never fails the whole list.
 */
using EveryDollar.Domains.SmartMoney.Models.TextContent;
using EveryDollar.Domains.SmartMoney.Subviews.Modalities.TextPromptConversion.Types;

namespace EveryDollar.Domains.SmartMoney.Subviews.Modalities.TextPromptConversion;

/// <summary>
/// Utility class for converting <see cref="TextContentElement" /> objects to Views
/// </summary>
public static class TextPromptConversionUtility
{
    /// <summary>
    /// Converts a list of TextContentElements into a collection of MAUI Views.
    /// </summary>
    /// <param name="textContentElements">The text content elements.</param>
    /// <returns>A list of MAUI View objects representing the converted text content elements.</returns>
    public static async Task<List<View>> ConvertAsync(List<TextContentElement> textContentElements)
    {
        // Null and empty input both return an empty list instead of throwing.
        if (textContentElements == null || textContentElements.Count == 0)
            return [];

        // The elements convert concurrently, and Task.WhenAll returns the results in input order,
        // so the views stay aligned with the elements even when image loads finish out of order.
        var views = await Task.WhenAll(textContentElements.Select(ConvertElementToViewAsync));
        return views.ToList();
    }

    private static async Task<View> ConvertElementToViewAsync(TextContentElement element)
    {
        try
        {
            // The first attempt uses the element's own type, and any exception here moves on to
            // the fallback path below.
            return await ConvertAsync(element, element.Type);
        }
        catch (Exception)
        {
            return await ConvertElementToViewUsingFallbackTypeAsync(element);
        }
    }

    private static async Task<View> ConvertElementToViewUsingFallbackTypeAsync(TextContentElement element)
    {
        try
        {
            // The fallback path is used only when FallbackType has a value. Otherwise the element
            // becomes an empty ContentView, which keeps exactly one view for each input element.
            return element.FallbackType.HasValue
                ? await ConvertAsync(element, element.FallbackType)
                : new ContentView();
        }
        catch (Exception)
        {
            return new ContentView();
        }
    }

    private static async Task<View> ConvertAsync(TextContentElement element, TextContentElementType? elementType)
    {
        // For List, only the first child chooses the layout: if it is a NoIndicatorListItem, the
        // whole list is built as a plain stack even when later children are bullets or numbers.
        // When Children is null the comparison is false, and ListConversionUtility returns an
        // empty Grid. Any type missing from the switch throws, and the callers above catch it.
        return elementType switch
        {
            TextContentElementType.Title => TitleConversionUtility.Convert(element),
            TextContentElementType.Paragraph => ParagraphConversionUtility.Convert(element),
            TextContentElementType.SubheadingOne => SubheadingOneConversionUtility.Convert(element),
            TextContentElementType.SubheadingTwo => SubheadingTwoConversionUtility.Convert(element),
            TextContentElementType.SubheadingThree => SubheadingThreeConversionUtility.Convert(element),
            TextContentElementType.List =>
                element.Children?[0].Type == TextContentElementType.NoIndicatorListItem
                    ? NoIndicatorListConversionUtility.Convert(element)
                    : ListConversionUtility.Convert(element),
            TextContentElementType.Image => await ImageConversionUtility.ConvertAsync(element),
            _ => throw new Exception("Unknown usage of TextContentElementType")
        };
    }
}
