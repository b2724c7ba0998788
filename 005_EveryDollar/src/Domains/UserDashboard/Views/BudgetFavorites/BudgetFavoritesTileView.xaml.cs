/*
 * A card-derived view whose XAML markup is compiled at build time and loaded on construction.
 */
using EveryDollar.Domains.UserDashboard.ViewModels;
using EveryDollar.Shared.Controls;
using Microsoft.Maui.Controls.Xaml;



namespace EveryDollar.Domains.UserDashboard.Views.BudgetFavorites;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class BudgetFavoritesTileView : LorrivikCard
{
    /// <summary>
    /// InitializeComponent creates the XAML-declared content; omitting it leaves the card empty.
    /// </summary>
    public BudgetFavoritesTileView() => InitializeComponent();
}
