/*
 * Gives a Border a rounded-rectangle outline whose corner radius comes from the design system's
 * medium radius value.
 */
using CommunityToolkit.Maui.Markup;
using Lorrivik.DesignSystem.Mobile.Extensions;
using Lorrivik.DesignSystem.Mobile.Symbols;
using static Lorrivik.DesignSystem.Mobile.Extensions.SymbolsExtensions;

namespace EveryDollar.Shared.Controls;

public class LorrivikCard : Border
{
    /// <summary>
    /// Only the stroke shape is set here, so other Border settings keep their defaults.
    /// </summary>
    public LorrivikCard()
    {
        //specify outline...
        StrokeShape = new Microsoft.Maui.Controls.Shapes.RoundRectangle
        {
            CornerRadius = RdsRadius.Medium.ToRadius()
        };
    }
}
