/*
 * Code-behind for a content view whose constructor only loads its XAML layout.
 */
using Lorrivik.DesignSystem.Mobile.Extensions;

namespace EveryDollar.Domains.Insights.Controls;

public partial class NoInsightsDataView : ContentView
{
    public NoInsightsDataView()
    {
        InitializeComponent();
    }
}
