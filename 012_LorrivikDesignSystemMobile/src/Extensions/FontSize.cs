using System;
using System.Collections.Generic;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Lorrivik.DesignSystem.Mobile.Symbols;

namespace Lorrivik.DesignSystem.Mobile.Extensions;

/// <summary>
/// `FontSize` provides a `double` value based on the Design System values for Font sizes from XXSmall through 7XLarge
/// </summary>
/// <example>
/// To use in XAML and inline within an existing `.xaml` file, use an expression such as the following:
/// ```xaml
/// <Label
///     FontSize="{md:FontSize RdsFontSize=Size800}"
/// />
/// ```
/// or you can use the verbose naming, like:
/// ```xaml
/// <Button
///     xmlns:ds="clr-namespace:Lorrivik.DesignSystem.Mobile.Extensions;assembly=Lorrivik.DesignSystem.Mobile"
///     FontSize="{ds:FontSize RdsFontSize=Size800}"
/// />
/// ```
/// Please look to the `Symbols` namespace for the available syntax options, but this should work
/// for most cases.
/// </example>
[ContentProperty("RdsFontSize")]
public class FontSize : IMarkupExtension
{
    /// <summary>
    /// The ContentProperty, so the token can be written without naming the property.
    /// </summary>
    public RdsFontSize RdsFontSize { get; set; }

    /// <summary>
    /// Sizes in device-independent units. The step between sizes grows with size: for example
    /// Size500 to Size600 goes from 20 to 24, and Size1100 to Size1200 from 60 to 72. There are no
    /// Size1300 or Size1400 entries, so those tokens, if defined, would get the placeholder.
    /// </summary>
    internal static readonly Dictionary<RdsFontSize, double> Values = new Dictionary<RdsFontSize, double>
    {
        { Symbols.RdsFontSize.Size100, 12 },
        { Symbols.RdsFontSize.Size200, 14 },
        { Symbols.RdsFontSize.Size300, 16 },
        { Symbols.RdsFontSize.Size400, 18 },
        { Symbols.RdsFontSize.Size500, 20 },
        { Symbols.RdsFontSize.Size600, 24 },
        { Symbols.RdsFontSize.Size700, 28 },
        { Symbols.RdsFontSize.Size800, 34 },
        { Symbols.RdsFontSize.Size900, 40 },
        { Symbols.RdsFontSize.Size1000, 48 },
        { Symbols.RdsFontSize.Size1100, 60 },
        { Symbols.RdsFontSize.Size1200, 72 },
        { Symbols.RdsFontSize.Size1500, 96 },
    }.WithPlaceholder(14);

    object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider)
    {
        // Lookup by indexer; an unmapped RdsFontSize gets the placeholder size. The double is
        // boxed because only the non-generic interface is implemented.
        return Values[RdsFontSize];
    }
}
