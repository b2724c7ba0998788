/*
 * Defines a Grid-derived view whose contents are declared in the paired XAML markup, compiled at
 * build time; the code-behind only builds that markup when an instance is constructed.
 */
using CommunityToolkit.Maui.Converters;
using EveryDollar.Domains.Budget.ViewModels.BudgetItem;
using EveryDollar.Domains.Budget.Views.BudgetItem;
using EveryDollar.Shared.Controls;
using EveryDollar.Shared.Converters;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Lorrivik.DesignSystem.Mobile.Extensions;
using Lorrivik.DesignSystem.Mobile.Symbols;
using static Lorrivik.DesignSystem.Mobile.Extensions.Colors;
using static Lorrivik.DesignSystem.Mobile.Extensions.FontFamily;
using static Lorrivik.DesignSystem.Mobile.Extensions.FontSize;

namespace EveryDollar.Domains.Budget.Templates.BudgetItemActivity;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class GoalItemActivityFooterTemplate : Grid
{
    public GoalItemActivityFooterTemplate()
    {
        // InitializeComponent comes from the XAML partial class and creates the child elements;
        // without this call the Grid would stay empty.
        InitializeComponent();
    }
}
