/*
 * A MAUI content view whose layout is built from its paired XAML markup.
 */
using Microsoft.Maui.Controls;

namespace EveryDollar.Domains.Dashboard.Templates.ToDoComponentTemplateStates
{
    public partial class ToDoCelebrationState : ContentView
    {
        public ToDoCelebrationState()
        {
            // Builds the XAML-declared children; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
