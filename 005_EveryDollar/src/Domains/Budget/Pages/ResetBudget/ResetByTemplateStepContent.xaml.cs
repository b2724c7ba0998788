/*
 * Content view whose constructor only loads its XAML-defined layout.
 */
namespace EveryDollar.Domains.Budget.Pages.ResetBudget;

public partial class ResetByTemplateStepContent : ContentView
{
    public ResetByTemplateStepContent()
    {
        // Named XAML elements are null until this runs.
        InitializeComponent();
    }
}
