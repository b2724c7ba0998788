using System;
using System.Collections.Generic;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Lorrivik.DesignSystem.Mobile.Symbols;

namespace Lorrivik.DesignSystem.Mobile.Extensions;

/// <summary>
/// `CharacterSpacing` provides a `double` value based on the Design System values for different size font spacings
/// </summary>
/// <example>
/// To use in XAML and inline within an existing `.xaml` file, use an expression such as the following:
/// ```xaml
/// <Label
///     CharacterSpacing="{md:CharacterSpacing RdsCharacterSpacing=Size800}"
/// />
/// ```
/// or you can use the verbose naming, like:
/// ```xaml
/// <Button
///     xmlns:ds="clr-namespace:Lorrivik.DesignSystem.Mobile.Extensions;assembly=Lorrivik.DesignSystem.Mobile"
///     CharacterSpacing="{ds:CharacterSpacing RdsCharacterSpacing=Size800}"
/// />
/// ```
/// Please look to the `Symbols` namespace for the available syntax options, but this should work
/// for most cases.
/// </example>
[ContentProperty("RdsCharacterSpacing")]
public class CharacterSpacing : IMarkupExtension
{
    /// <summary>
    /// The ContentProperty, so the token can be written positionally in markup, as in the example
    /// above.
    /// </summary>
    public RdsCharacterSpacing RdsCharacterSpacing { get; set; }

    /// <summary>
    /// Letter spacing for each font size token. Only Size800, Size900 and Size1000 have values; any
    /// other RdsCharacterSpacing token gets the placeholder.
    /// </summary>
    internal static readonly Dictionary<RdsCharacterSpacing, double> Values = new Dictionary<RdsCharacterSpacing, double>
    {
        { Symbols.RdsCharacterSpacing.Size800, 1 },
        { Symbols.RdsCharacterSpacing.Size900, 1.25 },
        { Symbols.RdsCharacterSpacing.Size1000, 1.5 },
    }.WithPlaceholder(0);

    object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider)
    {
        // Every token has an entry in Values. The double is boxed
        // because only the non-generic IMarkupExtension is implemented.
        return Values[RdsCharacterSpacing];
    }
}
