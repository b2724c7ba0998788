/*
 * A MAUI grid whose close command navigates the current Shell back one page; the command is
 * created before the markup loads.
 */
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace EveryDollar.Domains.Budget.Views.Budget;

public partial class ResetBudgetFlowGrid : Grid
{
        public AsyncRelayCommand CloseCommand { get; }

        public ResetBudgetFlowGrid()
        {
            CloseCommand = new AsyncRelayCommand(() =>
            {
                // In Shell routing, ".." pops the current page, returning to the previous one.
                return Shell.Current.GoToAsync("..");
            });

            InitializeComponent();
        }
}
