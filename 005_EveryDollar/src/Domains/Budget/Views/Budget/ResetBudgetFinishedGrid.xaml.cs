/*
 * A XAML-compiled grid offering a command that navigates the current Shell back one level.
 */
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace EveryDollar.Domains.Budget.Views.Budget
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ResetBudgetFinishedGrid : Grid
    {
        public AsyncRelayCommand CloseCommand { get; }

        public ResetBudgetFinishedGrid()
        {
            // Set before InitializeComponent so markup bindings find it assigned, because this
            // get-only property raises no change notification.
            CloseCommand = new AsyncRelayCommand(() => Shell.Current.GoToAsync(".."));
            InitializeComponent();
        }
    }
}
