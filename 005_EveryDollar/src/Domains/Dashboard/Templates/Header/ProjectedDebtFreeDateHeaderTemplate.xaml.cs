/*
 * A MAUI content view whose code-behind only loads its XAML layout.
 */
namespace EveryDollar.Domains.Dashboard.Templates.Header {

    public partial class ProjectedDebtFreeDateHeaderTemplate : global::Microsoft.Maui.Controls.ContentView {

        public ProjectedDebtFreeDateHeaderTemplate() {
            // Named XAML elements exist only after this call.
            InitializeComponent();
        }
    }
}
