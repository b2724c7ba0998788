/*
 * Builds the transactions page footer as a DataTemplate. Each instance is a ContentView that wraps
 * a thin white bar whose bottom corners are rounded.
 */
#nullable enable
using System.Runtime.CompilerServices;
using EveryDollar.Domains.Transactions.ViewModels;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Controls.Xaml.Internals;
using Lorrivik.DesignSystem.Mobile.Symbols;
using Lorrivik.Logging.Core;
using RdsColorsExtension = Lorrivik.DesignSystem.Mobile.Extensions.Colors;

namespace EveryDollar.Domains.Transactions.Pages;

public partial class TransactionsPage : ContentPage
{
    /// <summary>
    /// The bar is 8 units high with a 16-unit bottom margin. CornerRadius(0, 0, 8, 8) rounds only
    /// the bottom-left and bottom-right corners. The colour comes from calling the markup
    /// extension's ProvideValue in code.
    /// </summary>
    private static DataTemplate CreateFooterTemplate() =>
        new(() => new ContentView
        {
            Content = new BoxView
            {
                Margin = new Thickness(0, 0, 0, 16),
                HeightRequest = 8,
                CornerRadius = new CornerRadius(0, 0, 8, 8),
                Color = ((IMarkupExtension<Microsoft.Maui.Graphics.Color>)new RdsColorsExtension { Color = RdsColors.White })
                    .ProvideValue(new XamlServiceProvider()),
            },
        });
}
