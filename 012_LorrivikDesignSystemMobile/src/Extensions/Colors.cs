/*
 * Turns a palette token set in XAML into a concrete MAUI Color, for example {ds:Colors Red800} or
 * {md:Colors Magenta800}. The ContentProperty attribute routes the unnamed argument of the markup
 * expression into the Color property. The XAML loader then calls ProvideValue, which looks that
 * token up in the shared static Values table. The instance holds no other state, and the
 * serviceProvider argument is never read, so the result depends only on the token.
 */
using System;
using System.Collections.Generic;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using Lorrivik.DesignSystem.Mobile.Symbols;

namespace Lorrivik.DesignSystem.Mobile.Extensions;

/// <summary>
/// `Colors` provides a `Color` value based on the Design System Color Palette; it
/// supports both well-known color properties, as well as adjacent colors.
/// </summary>
/// <example>
/// To use in XAML and inline within an existing `.xaml` file, use an expression such as the following:
/// ```xaml
/// <Label
///     TextColor="{md:Colors Magenta800}"
/// />
/// ```
/// or you can use the verbose naming, like:
/// ```xaml
/// <Button
///    xmlns:ds="clr-namespace:Lorrivik.DesignSystem.Mobile.Extensions;assembly=Lorrivik.DesignSystem.Mobile"
///    BackgroundColor="{ds:Colors Red800}"
/// />
/// ```
/// Please look to the `Symbols` namespace for the available syntax options, but this should work
/// for most cases.
/// </example>
[ContentProperty("Color")]
public class Colors : IMarkupExtension<Color>
{
    /// <summary>
    /// Token chosen in XAML; if it is never set it holds default(RdsColors). The property is typed
    /// RdsColors, not Color, so inside this class the bare name Color means this property wherever
    /// an expression is expected. That is why every palette entry below spells out
    /// Microsoft.Maui.Graphics.Color.FromArgb in full. A bare Color.FromArgb would look for a
    /// FromArgb member on the RdsColors enum.
    /// </summary>
    public RdsColors Color { get; set; }

    /// <summary>
    /// One table shared by all instances, built once when the type is first used. readonly only
    /// stops the field from being reassigned; the dictionary itself can still be changed by code in
    /// this assembly. Entries go through the collection initializer's Add, so listing a token twice
    /// throws while the type initializes, and every later use of Colors then fails. Each value is a
    /// six-digit "#rrggbb" string, which FromArgb reads as a fully opaque colour. Each family runs
    /// from 100 to 1100 except Grey, which stops at 900. Black and White sit among the families
    /// only by name order, and the order has no effect on lookup. After the literal entries, the
    /// object goes through WithPlaceholder. Its result is what gets stored in Values, as a
    /// Dictionary&lt;RdsColors, Color&gt;.
    /// </summary>
    internal static readonly Dictionary<RdsColors, Color> Values = new Dictionary<RdsColors, Color>
    {
        // Amber 100-1100
        { Symbols.RdsColors.Amber100, Microsoft.Maui.Graphics.Color.FromArgb("#fef6e8") },
        { Symbols.RdsColors.Amber200, Microsoft.Maui.Graphics.Color.FromArgb("#fef0d1") },
        { Symbols.RdsColors.Amber300, Microsoft.Maui.Graphics.Color.FromArgb("#ffe6a8") },
        { Symbols.RdsColors.Amber400, Microsoft.Maui.Graphics.Color.FromArgb("#ffd784") },
        { Symbols.RdsColors.Amber500, Microsoft.Maui.Graphics.Color.FromArgb("#ffc95e") },
        { Symbols.RdsColors.Amber600, Microsoft.Maui.Graphics.Color.FromArgb("#fdba40") },
        { Symbols.RdsColors.Amber700, Microsoft.Maui.Graphics.Color.FromArgb("#faab19") },
        { Symbols.RdsColors.Amber800, Microsoft.Maui.Graphics.Color.FromArgb("#e3900b") },
        { Symbols.RdsColors.Amber900, Microsoft.Maui.Graphics.Color.FromArgb("#b86b07") },
        { Symbols.RdsColors.Amber1000, Microsoft.Maui.Graphics.Color.FromArgb("#804103") },
        { Symbols.RdsColors.Amber1100, Microsoft.Maui.Graphics.Color.FromArgb("#4d2502") },

        // Aqua 100-1100
        { Symbols.RdsColors.Aqua100, Microsoft.Maui.Graphics.Color.FromArgb("#e5f7f9") },
        { Symbols.RdsColors.Aqua200, Microsoft.Maui.Graphics.Color.FromArgb("#d6f9fb") },
        { Symbols.RdsColors.Aqua300, Microsoft.Maui.Graphics.Color.FromArgb("#adffff") },
        { Symbols.RdsColors.Aqua400, Microsoft.Maui.Graphics.Color.FromArgb("#75f8fc") },
        { Symbols.RdsColors.Aqua500, Microsoft.Maui.Graphics.Color.FromArgb("#3bebf5") },
        { Symbols.RdsColors.Aqua600, Microsoft.Maui.Graphics.Color.FromArgb("#00d6e6") },
        { Symbols.RdsColors.Aqua700, Microsoft.Maui.Graphics.Color.FromArgb("#00b6c7") },
        { Symbols.RdsColors.Aqua800, Microsoft.Maui.Graphics.Color.FromArgb("#0097a8") },
        { Symbols.RdsColors.Aqua900, Microsoft.Maui.Graphics.Color.FromArgb("#007384") },
        { Symbols.RdsColors.Aqua1000, Microsoft.Maui.Graphics.Color.FromArgb("#005362") },
        { Symbols.RdsColors.Aqua1100, Microsoft.Maui.Graphics.Color.FromArgb("#003540") },
        { Symbols.RdsColors.Black, Microsoft.Maui.Graphics.Color.FromArgb("#000000") },

        // Blue 100-1100
        { Symbols.RdsColors.Blue100, Microsoft.Maui.Graphics.Color.FromArgb("#ebf4fa") },
        { Symbols.RdsColors.Blue200, Microsoft.Maui.Graphics.Color.FromArgb("#d8f1fc") },
        { Symbols.RdsColors.Blue300, Microsoft.Maui.Graphics.Color.FromArgb("#ade9ff") },
        { Symbols.RdsColors.Blue400, Microsoft.Maui.Graphics.Color.FromArgb("#61d5ff") },
        { Symbols.RdsColors.Blue500, Microsoft.Maui.Graphics.Color.FromArgb("#00b2f6") },
        { Symbols.RdsColors.Blue600, Microsoft.Maui.Graphics.Color.FromArgb("#0091d9") },
        { Symbols.RdsColors.Blue700, Microsoft.Maui.Graphics.Color.FromArgb("#0073b9") },
        { Symbols.RdsColors.Blue800, Microsoft.Maui.Graphics.Color.FromArgb("#005b98") },
        { Symbols.RdsColors.Blue900, Microsoft.Maui.Graphics.Color.FromArgb("#004477") },
        { Symbols.RdsColors.Blue1000, Microsoft.Maui.Graphics.Color.FromArgb("#003561") },
        { Symbols.RdsColors.Blue1100, Microsoft.Maui.Graphics.Color.FromArgb("#002342") },

        // Grey 100-900
        { Symbols.RdsColors.Grey100, Microsoft.Maui.Graphics.Color.FromArgb("#f5f7f8") },
        { Symbols.RdsColors.Grey200, Microsoft.Maui.Graphics.Color.FromArgb("#e8eced") },
        { Symbols.RdsColors.Grey300, Microsoft.Maui.Graphics.Color.FromArgb("#d5d9db") },
        { Symbols.RdsColors.Grey400, Microsoft.Maui.Graphics.Color.FromArgb("#b6bec2") },
        { Symbols.RdsColors.Grey500, Microsoft.Maui.Graphics.Color.FromArgb("#8e999e") },
        { Symbols.RdsColors.Grey600, Microsoft.Maui.Graphics.Color.FromArgb("#69757a") },
        { Symbols.RdsColors.Grey700, Microsoft.Maui.Graphics.Color.FromArgb("#495257") },
        { Symbols.RdsColors.Grey800, Microsoft.Maui.Graphics.Color.FromArgb("#333a3d") },
        { Symbols.RdsColors.Grey900, Microsoft.Maui.Graphics.Color.FromArgb("#1f2426") },

        // Green 100-1100
        { Symbols.RdsColors.Green100, Microsoft.Maui.Graphics.Color.FromArgb("#eaf8ee") },
        { Symbols.RdsColors.Green200, Microsoft.Maui.Graphics.Color.FromArgb("#d9fae1") },
        { Symbols.RdsColors.Green300, Microsoft.Maui.Graphics.Color.FromArgb("#adffbe") },
        { Symbols.RdsColors.Green400, Microsoft.Maui.Graphics.Color.FromArgb("#83f295") },
        { Symbols.RdsColors.Green500, Microsoft.Maui.Graphics.Color.FromArgb("#5ae072") },
        { Symbols.RdsColors.Green600, Microsoft.Maui.Graphics.Color.FromArgb("#48ce65") },
        { Symbols.RdsColors.Green700, Microsoft.Maui.Graphics.Color.FromArgb("#35bd59") },
        { Symbols.RdsColors.Green800, Microsoft.Maui.Graphics.Color.FromArgb("#24a344") },
        { Symbols.RdsColors.Green900, Microsoft.Maui.Graphics.Color.FromArgb("#1b8533") },
        { Symbols.RdsColors.Green1000, Microsoft.Maui.Graphics.Color.FromArgb("#106621") },
        { Symbols.RdsColors.Green1100, Microsoft.Maui.Graphics.Color.FromArgb("#094212") },

        // Lime 100-1100
        { Symbols.RdsColors.Lime100, Microsoft.Maui.Graphics.Color.FromArgb("#f3f9eb") },
        { Symbols.RdsColors.Lime200, Microsoft.Maui.Graphics.Color.FromArgb("#edfccd") },
        { Symbols.RdsColors.Lime300, Microsoft.Maui.Graphics.Color.FromArgb("#e5ffa8") },
        { Symbols.RdsColors.Lime400, Microsoft.Maui.Graphics.Color.FromArgb("#cdf383") },
        { Symbols.RdsColors.Lime500, Microsoft.Maui.Graphics.Color.FromArgb("#b3e65c") },
        { Symbols.RdsColors.Lime600, Microsoft.Maui.Graphics.Color.FromArgb("#a0d64a") },
        { Symbols.RdsColors.Lime700, Microsoft.Maui.Graphics.Color.FromArgb("#8ec738") },
        { Symbols.RdsColors.Lime800, Microsoft.Maui.Graphics.Color.FromArgb("#73ab29") },
        { Symbols.RdsColors.Lime900, Microsoft.Maui.Graphics.Color.FromArgb("#588f1a") },
        { Symbols.RdsColors.Lime1000, Microsoft.Maui.Graphics.Color.FromArgb("#3b6610") },
        { Symbols.RdsColors.Lime1100, Microsoft.Maui.Graphics.Color.FromArgb("#234208") },

        // Magenta 100-1100
        { Symbols.RdsColors.Magenta100, Microsoft.Maui.Graphics.Color.FromArgb("#fef1f8") },
        { Symbols.RdsColors.Magenta200, Microsoft.Maui.Graphics.Color.FromArgb("#fee5f3") },
        { Symbols.RdsColors.Magenta300, Microsoft.Maui.Graphics.Color.FromArgb("#ffc6e6") },
        { Symbols.RdsColors.Magenta400, Microsoft.Maui.Graphics.Color.FromArgb("#ff93cf") },
        { Symbols.RdsColors.Magenta500, Microsoft.Maui.Graphics.Color.FromArgb("#f863b7") },
        { Symbols.RdsColors.Magenta600, Microsoft.Maui.Graphics.Color.FromArgb("#ed3d9f") },
        { Symbols.RdsColors.Magenta700, Microsoft.Maui.Graphics.Color.FromArgb("#e30a8d") },
        { Symbols.RdsColors.Magenta800, Microsoft.Maui.Graphics.Color.FromArgb("#c40879") },
        { Symbols.RdsColors.Magenta900, Microsoft.Maui.Graphics.Color.FromArgb("#9c085c") },
        { Symbols.RdsColors.Magenta1000, Microsoft.Maui.Graphics.Color.FromArgb("#770644") },
        { Symbols.RdsColors.Magenta1100, Microsoft.Maui.Graphics.Color.FromArgb("#55022e") },

        // Orange 100-1100
        { Symbols.RdsColors.Orange100, Microsoft.Maui.Graphics.Color.FromArgb("#fcf0e8") },
        { Symbols.RdsColors.Orange200, Microsoft.Maui.Graphics.Color.FromArgb("#fde5d3") },
        { Symbols.RdsColors.Orange300, Microsoft.Maui.Graphics.Color.FromArgb("#ffd3ad") },
        { Symbols.RdsColors.Orange400, Microsoft.Maui.Graphics.Color.FromArgb("#feb881") },
        { Symbols.RdsColors.Orange500, Microsoft.Maui.Graphics.Color.FromArgb("#fa9f5a") },
        { Symbols.RdsColors.Orange600, Microsoft.Maui.Graphics.Color.FromArgb("#f58331") },
        { Symbols.RdsColors.Orange700, Microsoft.Maui.Graphics.Color.FromArgb("#e66f20") },
        { Symbols.RdsColors.Orange800, Microsoft.Maui.Graphics.Color.FromArgb("#c95a14") },
        { Symbols.RdsColors.Orange900, Microsoft.Maui.Graphics.Color.FromArgb("#a6400d") },
        { Symbols.RdsColors.Orange1000, Microsoft.Maui.Graphics.Color.FromArgb("#7d2c09") },
        { Symbols.RdsColors.Orange1100, Microsoft.Maui.Graphics.Color.FromArgb("#571c03") },

        // Purple 100-1100
        { Symbols.RdsColors.Purple100, Microsoft.Maui.Graphics.Color.FromArgb("#f8eff6") },
        { Symbols.RdsColors.Purple200, Microsoft.Maui.Graphics.Color.FromArgb("#fae2f5") },
        { Symbols.RdsColors.Purple300, Microsoft.Maui.Graphics.Color.FromArgb("#ffc7f2") },
        { Symbols.RdsColors.Purple400, Microsoft.Maui.Graphics.Color.FromArgb("#f59de2") },
        { Symbols.RdsColors.Purple500, Microsoft.Maui.Graphics.Color.FromArgb("#e07ecb") },
        { Symbols.RdsColors.Purple600, Microsoft.Maui.Graphics.Color.FromArgb("#d160b7") },
        { Symbols.RdsColors.Purple700, Microsoft.Maui.Graphics.Color.FromArgb("#b34fa0") },
        { Symbols.RdsColors.Purple800, Microsoft.Maui.Graphics.Color.FromArgb("#964286") },
        { Symbols.RdsColors.Purple900, Microsoft.Maui.Graphics.Color.FromArgb("#773569") },
        { Symbols.RdsColors.Purple1000, Microsoft.Maui.Graphics.Color.FromArgb("#5b284f") },
        { Symbols.RdsColors.Purple1100, Microsoft.Maui.Graphics.Color.FromArgb("#401c36") },

        // Red 100-1100
        { Symbols.RdsColors.Red100, Microsoft.Maui.Graphics.Color.FromArgb("#fcedeb") },
        { Symbols.RdsColors.Red200, Microsoft.Maui.Graphics.Color.FromArgb("#fdded8") },
        { Symbols.RdsColors.Red300, Microsoft.Maui.Graphics.Color.FromArgb("#ffc4b8") },
        { Symbols.RdsColors.Red400, Microsoft.Maui.Graphics.Color.FromArgb("#ff9c8c") },
        { Symbols.RdsColors.Red500, Microsoft.Maui.Graphics.Color.FromArgb("#fa7c69") },
        { Symbols.RdsColors.Red600, Microsoft.Maui.Graphics.Color.FromArgb("#f26552") },
        { Symbols.RdsColors.Red700, Microsoft.Maui.Graphics.Color.FromArgb("#e64b40") },
        { Symbols.RdsColors.Red800, Microsoft.Maui.Graphics.Color.FromArgb("#cc392f") },
        { Symbols.RdsColors.Red900, Microsoft.Maui.Graphics.Color.FromArgb("#a62b24") },
        { Symbols.RdsColors.Red1000, Microsoft.Maui.Graphics.Color.FromArgb("#821d1a") },
        { Symbols.RdsColors.Red1100, Microsoft.Maui.Graphics.Color.FromArgb("#520d0b") },

        // Teal 100-1100
        { Symbols.RdsColors.Teal100, Microsoft.Maui.Graphics.Color.FromArgb("#e7f6f4") },
        { Symbols.RdsColors.Teal200, Microsoft.Maui.Graphics.Color.FromArgb("#d2f9f4") },
        { Symbols.RdsColors.Teal300, Microsoft.Maui.Graphics.Color.FromArgb("#adfff4") },
        { Symbols.RdsColors.Teal400, Microsoft.Maui.Graphics.Color.FromArgb("#67f5e2") },
        { Symbols.RdsColors.Teal500, Microsoft.Maui.Graphics.Color.FromArgb("#2de0c8") },
        { Symbols.RdsColors.Teal600, Microsoft.Maui.Graphics.Color.FromArgb("#1cc8b4") },
        { Symbols.RdsColors.Teal700, Microsoft.Maui.Graphics.Color.FromArgb("#16a597") },
        { Symbols.RdsColors.Teal800, Microsoft.Maui.Graphics.Color.FromArgb("#0e8e7e") },
        { Symbols.RdsColors.Teal900, Microsoft.Maui.Graphics.Color.FromArgb("#077565") },
        { Symbols.RdsColors.Teal1000, Microsoft.Maui.Graphics.Color.FromArgb("#035a4b") },
        { Symbols.RdsColors.Teal1100, Microsoft.Maui.Graphics.Color.FromArgb("#004033") },

        // Violet 100-1100
        { Symbols.RdsColors.Violet100, Microsoft.Maui.Graphics.Color.FromArgb("#f3f1f9") },
        { Symbols.RdsColors.Violet200, Microsoft.Maui.Graphics.Color.FromArgb("#ece7fb") },
        { Symbols.RdsColors.Violet300, Microsoft.Maui.Graphics.Color.FromArgb("#d8c7ff") },
        { Symbols.RdsColors.Violet400, Microsoft.Maui.Graphics.Color.FromArgb("#b69df5") },
        { Symbols.RdsColors.Violet500, Microsoft.Maui.Graphics.Color.FromArgb("#9379e0") },
        { Symbols.RdsColors.Violet600, Microsoft.Maui.Graphics.Color.FromArgb("#7b62cc") },
        { Symbols.RdsColors.Violet700, Microsoft.Maui.Graphics.Color.FromArgb("#634fb3") },
        { Symbols.RdsColors.Violet800, Microsoft.Maui.Graphics.Color.FromArgb("#534296") },
        { Symbols.RdsColors.Violet900, Microsoft.Maui.Graphics.Color.FromArgb("#44367b") },
        { Symbols.RdsColors.Violet1000, Microsoft.Maui.Graphics.Color.FromArgb("#352a60") },
        { Symbols.RdsColors.Violet1100, Microsoft.Maui.Graphics.Color.FromArgb("#271f47") },
        { Symbols.RdsColors.White, Microsoft.Maui.Graphics.Color.FromArgb("#ffffff") },

        // Yellow 100-1100
        { Symbols.RdsColors.Yellow100, Microsoft.Maui.Graphics.Color.FromArgb("#fefae7") },
        { Symbols.RdsColors.Yellow200, Microsoft.Maui.Graphics.Color.FromArgb("#fef9d0") },
        { Symbols.RdsColors.Yellow300, Microsoft.Maui.Graphics.Color.FromArgb("#fff6a8") },
        { Symbols.RdsColors.Yellow400, Microsoft.Maui.Graphics.Color.FromArgb("#ffec82") },
        { Symbols.RdsColors.Yellow500, Microsoft.Maui.Graphics.Color.FromArgb("#ffe45e") },
        { Symbols.RdsColors.Yellow600, Microsoft.Maui.Graphics.Color.FromArgb("#ffda47") },
        { Symbols.RdsColors.Yellow700, Microsoft.Maui.Graphics.Color.FromArgb("#fcd214") },
        { Symbols.RdsColors.Yellow800, Microsoft.Maui.Graphics.Color.FromArgb("#e3b409") },
        { Symbols.RdsColors.Yellow900, Microsoft.Maui.Graphics.Color.FromArgb("#b88907") },
        { Symbols.RdsColors.Yellow1000, Microsoft.Maui.Graphics.Color.FromArgb("#805203") },
        { Symbols.RdsColors.Yellow1100, Microsoft.Maui.Graphics.Color.FromArgb("#4d2d02") },
    }.WithPlaceholder(Microsoft.Maui.Graphics.Color.FromArgb("#808080"));

    /// <summary>
    /// Strongly typed entry point for IMarkupExtension&lt;Color&gt;. A caller that knows the
    /// generic interface gets a Color with no cast. The lookup is a single indexer read on the
    /// shared table, keyed by the Color property. Two instances with the same token therefore
    /// receive the same Color object from the table.
    /// </summary>
    public Color ProvideValue(IServiceProvider serviceProvider)
    {
        // Indexer lookup: a token with no palette entry gets the placeholder colour.
        return Values[Color];
    }

    /// <summary>
    /// Explicit implementation of the non-generic IMarkupExtension, which
    /// IMarkupExtension&lt;Color&gt; extends. A XAML loader that only sees the non-generic
    /// interface reaches the lookup through this method.
    /// </summary>
    object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider)
    {
        // Forwards to the typed overload, so both interface paths share one lookup and always
        // agree. A change to how tokens are resolved needs to be made only in the typed method.
        return ProvideValue(serviceProvider);
    }
}
