/*
 * Grid-based footer view whose XAML layout is compiled ahead of time and built by
 * InitializeComponent on construction.
 */
using Microsoft.Maui.Controls.Xaml;
using EveryDollar.Shared.Controls;

namespace EveryDollar.Domains.PaycheckPlanning.Subviews;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class PaycheckPlanFooterView : Grid
{
    public PaycheckPlanFooterView()
    {
        InitializeComponent();
    }
}
