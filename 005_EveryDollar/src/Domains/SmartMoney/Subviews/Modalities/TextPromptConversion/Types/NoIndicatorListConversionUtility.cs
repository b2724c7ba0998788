/*
 * Renders a list element as a VerticalStackLayout of labels with no bullets or numbers. Each child
 * adds its title label and/or its content label, in order. Only the last label of each item gets a
 * bottom margin, so the gap falls between items and not between a title and its own content. A
 * child with neither title nor content adds nothing.
 */
using EveryDollar.Domains.SmartMoney.Models.TextContent;
using Lorrivik.DesignSystem.Mobile.Extensions;
using Lorrivik.DesignSystem.Mobile.Symbols;

namespace EveryDollar.Domains.SmartMoney.Subviews.Modalities.TextPromptConversion.Types;

/// <summary>
/// Utility class for converting <see cref="TextContentElement" /> with no indicator into a VerticalStackLayout with no indicator.
/// </summary>
public static class NoIndicatorListConversionUtility
{
    // Constants
    private const int Indentation = 0;
    /// <summary>
    /// This is the bottom margin, applied to the last label of each item.
    /// </summary>
    private const int SpacingBelow = 24;

    private const RdsFontSize FontSize = RdsFontSize.Small;
    private const RdsColors TextColor = RdsColors.NeutralStrongest;
    private const RdsLineHeight LineHeight = RdsLineHeight.SmallRelaxed;
    private const RdsFontFamily TitleFontFamily = RdsFontFamily.Semibold;
    private const RdsFontFamily ContentFontFamily = RdsFontFamily.Regular;

    /// <summary>
    /// Converts a <see cref="TextContentElement" /> of type List into a <see cref="VerticalStackLayout" />.
    /// </summary>
    /// <param name="element">The <see cref="TextContentElement" /> (must be of type List).</param>
    /// <returns>A <see cref="VerticalStackLayout" /> containing the List, or an empty <see cref="ContentView" /> when it has no items.</returns>
    public static View Convert(TextContentElement element)
    {
        // A list with no children renders as an empty ContentView instead of an empty stack.
        if (element.Children == null || !element.Children.Any())
        {
            return new ContentView();
        }

        // Spacing is 0, so the margins from AddBottomSpacing are the only gaps. Indentation sets
        // the left and right padding, which is 0 here.
        var container = new VerticalStackLayout { Spacing = 0, Padding = new Thickness(Indentation, 0) };

        foreach (var listItem in element.Children)
        {
            AddListItem(container, listItem);
        }

        return container;
    }

    private static void AddListItem(VerticalStackLayout container, TextContentElement listItem)
    {
        // Either label may be null when its text is null or empty, and the switch below covers
        // each combination.
        var title = BuildTitle(listItem);
        var content = BuildContent(listItem);

        switch (title)
        {
            case not null when content != null:
            {
                // When both labels exist, the margin goes on the content so the title sits
                // directly above it.
                AddBottomSpacing(content);
                container.Children.Add(title);
                container.Children.Add(content);
                break;
            }
            case not null:
                // A title-only item carries the gap on the title itself.
                AddBottomSpacing(title);
                container.Children.Add(title);
                break;
            default:
            {
                // Content-only items get the margin on the content. Items with neither label leave
                // the container unchanged.
                if (content != null)
                {
                    AddBottomSpacing(content);
                    container.Children.Add(content);
                }

                break;
            }
        }
    }

    private static View? BuildTitle(TextContentElement listItem)
    {
        // Titles use the semibold family, while content labels use regular. Both share the same
        // size, color and line height.
        if (!string.IsNullOrEmpty(listItem.Title))
        {
            var titleLabel = new Label
            {
                FontFamily = TitleFontFamily.ToFontFamily(),
                FontSize = FontSize.ToFontSize(),
                LineHeight = LineHeight.ToLineHeight(),
                Text = listItem.Title,
                TextColor = TextColor.ToColor()
            };
            return titleLabel;
        }

        return null;
    }

    private static View? BuildContent(TextContentElement listItem)
    {
        if (!string.IsNullOrEmpty(listItem.Content))
        {
            var contentLabel = new Label
            {
                FontFamily = ContentFontFamily.ToFontFamily(),
                FontSize = FontSize.ToFontSize(),
                LineHeight = LineHeight.ToLineHeight(),
                Text = listItem.Content,
                TextColor = TextColor.ToColor()
            };
            return contentLabel;
        }

        return null;
    }

    private static void AddBottomSpacing(View view)
    {
        // This replaces the view's whole margin, leaving only a bottom margin of SpacingBelow.
        view.Margin = new Thickness(0, 0, 0, SpacingBelow);
    }
}
