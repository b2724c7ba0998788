/*
 * A .NET MAUI content view whose layout is declared in XAML, compiled ahead of time, and built at
 * construction.
 */
namespace EveryDollar.Domains.BankConnect.Pages.Views
{
    [global::Microsoft.Maui.Controls.Xaml.XamlCompilationAttribute(global::Microsoft.Maui.Controls.Xaml.XamlCompilationOptions.Compile)]
    public partial class AccountsLoadingView : global::Microsoft.Maui.Controls.ContentView
    {
        public AccountsLoadingView()
        {
            // Creates the XAML-declared child elements; without this call the view would show
            // nothing.
            InitializeComponent();
        }
    }
}
