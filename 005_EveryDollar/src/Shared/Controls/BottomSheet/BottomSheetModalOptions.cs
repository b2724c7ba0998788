using Lorrivik.DesignSystem.Mobile.Symbols;
using Microsoft.Maui.Controls;
using SkiaSharp;

namespace EveryDollar.Shared.Controls.BottomSheet;

/// <summary>
/// Holds the settings for a bottom sheet modal as init-only values. Every property is nullable, and
/// both the header and the subheader have a plain form and a formatted form.
/// </summary>
public record BottomSheetModalOptions
{
    public string? FirstIcon { get; init; }

    public string? SecondIcon { get; init; }

    public string? Header { get; init; }

    public FormattedString? FormattedHeader { get; init; }

    public string? SubHeader { get; init; }

    public FormattedString? FormattedSubHeader { get; init; }

    public ContentView? Body { get; init; }

    public string? ActionText { get; init; }

    public RdsButtonAppearance? ActionAppearance { get; init; }

    public OnCloseAction? OnClose { get; init; }

    /// <summary>
    /// Uses the same delegate type as OnClose.
    /// </summary>
    public OnCloseAction? OnExecute { get; init; }
}
