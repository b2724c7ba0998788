/*
 * Lays out a list element as a two-column Grid, with the indicator (a bullet or a number such as
 * "2.") in column 0 and the item's title and/or content in column 1. Convert walks the children in
 * order. Each helper places its views at a shared rowIndex passed by ref and then advances it, so
 * an item's indicator shares a row with its first text line. Row definitions are added only after
 * every item has been placed, once the number of rows used is known.
 */
using EveryDollar.Domains.SmartMoney.Models.TextContent;
using Lorrivik.DesignSystem.Mobile.Extensions;
using Lorrivik.DesignSystem.Mobile.Symbols;
using Colors = Microsoft.Maui.Graphics.Colors;

namespace EveryDollar.Domains.SmartMoney.Subviews.Modalities.TextPromptConversion.Types;

/// <summary>
/// Utility class for converting <see cref="TextContentElement" /> into Grid <see cref="Grid" /> controls.
/// </summary>
public static class ListConversionUtility
{
    // Constants
    private const int Indentation = 16;
    /// <summary>
    /// These widths are for column 0: 16 when the item is a bullet and 24 when it is numbered.
    /// </summary>
    private const int SizeOfBulletIndicator = 16;
    private const int SizeOfNumberIndicator = 24;
    private const int ColumnSpacing = 12;
    /// <summary>
    /// This is the height of the transparent spacer row added after each item. SpaceBelow is the
    /// bottom padding of the whole grid.
    /// </summary>
    private const int ListItemSpaceBelow = 8;
    private const int SpaceBelow = 8;

    /// <summary>
    /// These are design-system tokens, turned into MAUI values through the ToFontSize, ToColor,
    /// ToLineHeight and ToFontFamily extensions.
    /// </summary>
    private const RdsFontSize FontSize = RdsFontSize.Small;
    private const RdsColors TextColor = RdsColors.NeutralStrongest;
    private const RdsLineHeight LineHeight = RdsLineHeight.SmallRelaxed;
    private const RdsFontFamily TitleFontFamily = RdsFontFamily.Semibold;
    private const RdsFontFamily ContentFontFamily = RdsFontFamily.Regular;

    /// <summary>
    /// Converts a <see cref="TextContentElement" /> of type List into a List <see cref="Grid" />>.
    /// </summary>
    /// <param name="element">The <see cref="TextContentElement" /> (must be of type List).</param>
    /// <returns>A <see cref="Grid" /> containing the List.</returns>
    public static Layout Convert(TextContentElement element)
    {
        // A list with no children renders as an empty Grid with no rows or columns.
        if (element.Children == null || !element.Children.Any())
        {
            return new Grid();
        }

        var container = BuildContainingGrid();
        var rowIndex = 0;
        // Example: a first item with a title and content takes rows 0 to 2 (indicator and title in
        // row 0, content in row 1, spacer in row 2). A second item with only content takes rows 3
        // and 4, so rowIndex ends at 5.
        for (var listElementIndex = 0; listElementIndex < element.Children.Count; listElementIndex++)
        {
            var listItem = element.Children[listElementIndex];
            AddIndicatorToGrid(container, listItem, listElementIndex, ref rowIndex);
            AddTitleAndContentToGrid(container, listItem, ref rowIndex);
            AddSpacerBelowListItem(container, ref rowIndex);
        }

        // This adds rowIndex + 1 Auto rows, one more than the rows actually used. In the example
        // above that is 6 rows for rows 0 to 4.
        for (var i = 0; i < rowIndex + 1; i++)
        {
            container.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        }
        return container;
    }

    private static void AddIndicatorToGrid(Grid grid, TextContentElement listItem, int listItemIndex, ref int rowIndex)
    {
        // The column definitions are replaced for every item, so the widths that remain are the
        // ones set for the last child.
        grid.ColumnDefinitions = new ColumnDefinitionCollection
        {
            new ColumnDefinition { Width = listItem.Type == TextContentElementType.NumberListItem ? SizeOfNumberIndicator : SizeOfBulletIndicator },
            new ColumnDefinition { Width = GridLength.Star }
        };

        var indicator = BuildIndicator(listItem, listItemIndex);
        // The indicator goes in column 0 at the current row without advancing rowIndex, so the
        // title or content beside it lands in the same row.
        grid.Add(indicator, 0, rowIndex);
    }

    private static void AddTitleAndContentToGrid(Grid grid, TextContentElement listItem, ref int rowIndex)
    {
        var title = BuildTitle(listItem);
        var content = BuildContent(listItem);
        switch (title)
        {
            // Title and content take two rows, with the content directly under the title. Either
            // one alone takes a single row.
            case not null when content != null:
                grid.Add(title, 1, rowIndex);
                grid.Add(content, 1, rowIndex + 1);
                rowIndex += 2;
                break;
            case not null:
                grid.Add(title, 1, rowIndex);
                rowIndex += 1;
                break;
            default:
            {
                // An item with neither title nor content advances nothing here, so its spacer
                // shares the indicator's row.
                if (content != null)
                {
                    grid.Add(content, 1, rowIndex);
                    rowIndex += 1;
                }

                break;
            }
        }
    }

    private static Grid BuildContainingGrid()
    {
        // RowSpacing is 0, so the gaps between items come only from the spacer rows and the bottom
        // padding.
        var resultsContainer = new Grid
        {
            Padding = new Thickness(Indentation, 0, 0, SpaceBelow),
            ColumnSpacing = ColumnSpacing,
            RowSpacing = 0
        };

        return resultsContainer;
    }

    private static void AddSpacerBelowListItem(Grid grid, ref int rowIndex)
    {
        // The spacer goes in column 1 at the row after the item's text, and its height request
        // sets the gap size.
        grid.Add(BuildSeperator(ListItemSpaceBelow),
            1,
            rowIndex);
        rowIndex += 1;
    }

    private static View? BuildIndicator(TextContentElement listItem, int listElementIndex)
    {
        // The indicator matches the weight of the line it sits beside: semibold when the item has
        // a title, regular when it starts with content.
        var indicatorLabel = new Label
        {
            FontSize = FontSize.ToFontSize(),
            FontFamily = string.IsNullOrEmpty(listItem.Title) ? ContentFontFamily.ToFontFamily() : TitleFontFamily.ToFontFamily(), // Use Content font family if there is no title, otherwise use Title
            LineHeight = LineHeight.ToLineHeight(),
            Text = listItem.Type == TextContentElementType.NumberListItem ? $"{listElementIndex + 1}." : "•",
            TextColor = TextColor.ToColor()
        };

        return indicatorLabel;
    }

    private static View? BuildTitle(TextContentElement listItem)
    {
        // An empty or null title gives no label, and the caller then skips the title row.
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
        // An empty or null content gives no label, and no content row is added.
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

    private static View BuildSeperator(int seperatorHeight)
    {
        return new ContentView
        {
            BackgroundColor = Colors.Transparent,
            HeightRequest = seperatorHeight
        };
    }
}
