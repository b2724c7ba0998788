using System;
using System.Collections.Generic;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Lorrivik.DesignSystem.Mobile.Symbols;

namespace Lorrivik.DesignSystem.Mobile.Extensions;

/// <summary>
/// `FontFamily` provides a `string` value based on the Design System values for different font families.
/// This retrieves the string value that represents a font family and corresponding weight name(s).
/// </summary>
/// <example>
/// To use in XAML and inline within an existing `.xaml` file, use an expression such as the following:
/// ```xaml
/// <Label
///     FontFamily="{md:FontFamily RdsFontFamily=Gibson_Regular}"
/// />
/// ```
/// or you can use the verbose naming, like:
/// ```xaml
/// <Label
///     FontFamily="{md:FontFamily RdsFontFamily=Gibson_Regular}"
/// />
/// ```
/// Please look to the `Symbols` namespace for the available syntax options, but this should work
/// for most cases.
/// </example>
[ContentProperty("RdsFontFamily")]
public class FontFamily : IMarkupExtension
{
    /// <summary>
    /// The ContentProperty, so the token name can also be given positionally.
    /// </summary>
    public RdsFontFamily RdsFontFamily { get; set; }

    /// <summary>
    /// Maps each token to the font name string handed to FontFamily. These names must match the
    /// aliases under which the font files are registered in the app, otherwise the platform falls
    /// back to its default font without an error. Note that Gibson_RegularItalic maps to
    /// "Gibson-Italic", not "Gibson-RegularItalic"; the other entries follow the token name with
    /// the underscore turned into a hyphen.
    /// </summary>
    internal static readonly Dictionary<RdsFontFamily, string> Values = new Dictionary<RdsFontFamily, string>
    {
        { Symbols.RdsFontFamily.Gibson_Regular, "Gibson-Regular" },
        { Symbols.RdsFontFamily.Gibson_Medium, "Gibson-Medium" },
        { Symbols.RdsFontFamily.Gibson_SemiBold, "Gibson-SemiBold" },
        { Symbols.RdsFontFamily.Gibson_Bold, "Gibson-Bold" },
        { Symbols.RdsFontFamily.Gibson_Light, "Gibson-Light" },
        { Symbols.RdsFontFamily.Gibson_Heavy, "Gibson-Heavy" },
        { Symbols.RdsFontFamily.Gibson_Thin, "Gibson-Thin" },
        { Symbols.RdsFontFamily.Gibson_Book, "Gibson-Book" },
        { Symbols.RdsFontFamily.Gibson_RegularItalic, "Gibson-Italic" },
        { Symbols.RdsFontFamily.Gibson_MediumItalic, "Gibson-MediumItalic" },
        { Symbols.RdsFontFamily.Gibson_BoldItalic, "Gibson-BoldItalic" },
        { Symbols.RdsFontFamily.Gibson_SemiBoldItalic, "Gibson-SemiBoldItalic" },
        { Symbols.RdsFontFamily.Gibson_LightItalic, "Gibson-LightItalic" },
        { Symbols.RdsFontFamily.Gibson_HeavyItalic, "Gibson-HeavyItalic" },
        { Symbols.RdsFontFamily.Gibson_ThinItalic, "Gibson-ThinItalic" },
        { Symbols.RdsFontFamily.Gibson_BookItalic, "Gibson-BookItalic" },
    }.WithPlaceholder(null);

    object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider)
    {
        // A token not listed above gets the placeholder. The string is returned as object
        // through the non-generic interface.
        return Values[RdsFontFamily];
    }
}
