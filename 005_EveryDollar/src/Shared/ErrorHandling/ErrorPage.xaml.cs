/*
 * Shows an error page built from compiled XAML, whose tap handler opens a fixed support article in
 * the device's browser.
 */
namespace EveryDollar.Shared.ErrorHandling {
    
    
    [global::Microsoft.Maui.Controls.Xaml.XamlCompilationAttribute(global::Microsoft.Maui.Controls.Xaml.XamlCompilationOptions.Compile)]
    public partial class ErrorPage : global::Microsoft.Maui.Controls.ContentPage {

        public ErrorPage()
        {
            // Builds the controls declared in this page's compiled XAML; without this call the
            // page has no content.
            InitializeComponent();
        }

        private async void OnLearnMoreTapped(object sender, System.EventArgs e)
        {
            await Microsoft.Maui.ApplicationModel.Browser.OpenAsync("https://support.example/hc/en-us/articles/360037926192");
        }
    }
}
