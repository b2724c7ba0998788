/*
 * A MAUI content view that only loads its layout from XAML.
 */
using Microsoft.Maui.Controls;

namespace EveryDollar.Domains.Dashboard.Templates.ToDoComponentTemplateStates;

public partial class ToDoRecommendationsState : ContentView
{
    public ToDoRecommendationsState()
    {
        // Builds the controls declared in the paired XAML; without this the view stays empty.
        InitializeComponent();
    }
}
