/*
 * Supplies two shared page colors, each converted once from a design-system token.
 */
using Microsoft.Maui.Controls.Xaml;
using Lorrivik.DesignSystem.Mobile.Extensions;
using Lorrivik.DesignSystem.Mobile.Symbols;
using static Lorrivik.DesignSystem.Mobile.Extensions.SymbolsExtensions;
namespace EveryDollar.DebugMenu;

public partial class ControlSandboxPage : ContentPage
{
    /// <summary>
    /// Static readonly, so these are converted at type initialization and shared by all page
    /// instances.
    /// </summary>
    static readonly Color PlumColor = RdsColors.Plum300.ToColor();
    static readonly Color CharcoalColor = RdsColors.Charcoal50.ToColor();
}
