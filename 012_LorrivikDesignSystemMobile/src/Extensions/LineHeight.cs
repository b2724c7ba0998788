/*
 * Supplies a line-height multiplier for values fixed in markup, and its Values table also serves
 * ToLineHeight and LineHeightConverter.
 */
using Microsoft.Maui.Controls.Xaml;
using Lorrivik.DesignSystem.Mobile.Symbols;

namespace Lorrivik.DesignSystem.Mobile.Extensions;

/// <summary>
/// ContentProperty makes the token the unnamed argument, so markup can pass it positionally.
/// </summary>
[ContentProperty(nameof(RdsLineHeight))]
public class LineHeight : IMarkupExtension
{
    public RdsLineHeight RdsLineHeight { get; set; }

    /// <summary>
    /// Only the non-generic interface is implemented, so this returns a boxed double; Condensed,
    /// for example, yields 1.1.
    /// </summary>
    object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider)
        => Values[RdsLineHeight];

    /// <summary>
    /// A token with no value here gets the placeholder.
    /// </summary>
    internal static readonly Dictionary<RdsLineHeight, double> Values = new Dictionary<RdsLineHeight, double>
    {
        { RdsLineHeight.Tight, 1d },
        { RdsLineHeight.Condensed, 1.1 },
        { RdsLineHeight.Relaxed, 1.25 },
        { RdsLineHeight.Loose, 1.5 },
    }.WithPlaceholder(1d);
}
