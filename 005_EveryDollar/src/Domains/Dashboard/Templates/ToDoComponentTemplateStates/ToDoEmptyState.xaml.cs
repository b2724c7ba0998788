/*
 * Code-behind for a XAML view whose markup is compiled at build time.
 */
using Microsoft.Maui.Controls.Xaml;

namespace EveryDollar.Domains.Dashboard.Templates.ToDoComponentTemplateStates;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class ToDoEmptyState
{
    public ToDoEmptyState()
    {
        // Builds the elements declared in the markup; they are unavailable before this call.
        InitializeComponent();
    }
}
