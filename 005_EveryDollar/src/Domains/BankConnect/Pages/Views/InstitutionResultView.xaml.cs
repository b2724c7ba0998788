/*
 * Code-behind for a MAUI content view whose layout is defined in XAML.
 */
namespace EveryDollar.Domains.BankConnect.Pages.Views;

public partial class InstitutionResultView : ContentView
{
    public InstitutionResultView()
    {
        // Builds the controls declared in the XAML, so they exist only after this call.
        InitializeComponent();
    }
}
