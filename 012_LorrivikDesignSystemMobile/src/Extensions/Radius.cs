/*
 * Supplies a whole-number corner radius from markup, and its table also backs ToRadius and
 * RadiusConverter, which widen the int to double.
 */
using Microsoft.Maui.Controls.Xaml;
using Lorrivik.DesignSystem.Mobile.Symbols;

namespace Lorrivik.DesignSystem.Mobile.Extensions;

[ContentProperty(nameof(RdsRadius))]
public class Radius : IMarkupExtension<int>
{
    public RdsRadius RdsRadius { get; set; }

    /// <summary>
    /// Indexes the table directly, so RdsRadius lg yields 16.
    /// </summary>
    public int ProvideValue(IServiceProvider serviceProvider)
        => Values[RdsRadius];

    object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider)
        => ProvideValue(serviceProvider);

    internal static readonly Dictionary<RdsRadius, int> Values = new Dictionary<RdsRadius, int>
    {
        { RdsRadius.sm, 4 },
        { RdsRadius.md, 8 },
        { RdsRadius.lg, 16 },
    }.WithPlaceholder(0);
}
