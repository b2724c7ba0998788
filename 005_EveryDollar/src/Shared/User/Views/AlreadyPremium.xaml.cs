/*
 * Code-behind for a Grid view whose layout comes entirely from its compiled XAML markup.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace EveryDollar.Shared.User.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AlreadyPremium : Grid
    {
        public AlreadyPremium()
        {
            // Builds the children declared in XAML; skipping it leaves the grid empty.
            InitializeComponent();
        }
    }
}
