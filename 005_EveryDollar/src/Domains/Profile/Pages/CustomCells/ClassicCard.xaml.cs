using EveryDollar.Shared.CustomerEngagement.Views;
using Microsoft.Maui.Controls.Xaml;

namespace EveryDollar.Domains.Profile.Pages.CustomCells;

// XamlC cannot read design tokens given by number ({rds:Colors Color=131}); the XAML is inflated at run time.
[XamlCompilation(XamlCompilationOptions.Skip)]
public partial class ClassicCard : StackLayout
{
    public ClassicCard() => InitializeComponent();

    private void OnCtaTapped(object sender, EventArgs e) => BrazeCtaHandler.OnBrazeCtaTapped((EveryDollar.Shared.CustomerEngagement.ViewModels.ClassicCardViewModel)BindingContext);
}
