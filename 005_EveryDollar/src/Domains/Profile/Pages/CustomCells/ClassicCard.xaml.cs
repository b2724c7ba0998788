/*
 * XAML-compiled card layout that forwards a tap on its call-to-action to BrazeCtaHandler along
 * with its bound view model.
 */
using EveryDollar.Shared.CustomerEngagement.Views;
using Microsoft.Maui.Controls.Xaml;

namespace EveryDollar.Domains.Profile.Pages.CustomCells;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class ClassicCard : StackLayout
{
    public ClassicCard() => InitializeComponent();

    /// <summary>
    /// The cast throws if BindingContext holds any object other than a ClassicCardViewModel.
    /// </summary>
    private void OnCtaTapped(object sender, EventArgs e) => BrazeCtaHandler.OnBrazeCtaTapped((EveryDollar.Shared.CustomerEngagement.ViewModels.ClassicCardViewModel)BindingContext);
}
