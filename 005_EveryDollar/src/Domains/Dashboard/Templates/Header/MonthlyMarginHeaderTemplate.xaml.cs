/*
 * Content view whose layout comes entirely from its paired XAML markup.
 */
namespace EveryDollar.Domains.Dashboard.Templates.Header;

public partial class MonthlyMarginHeaderTemplate : ContentView
{
    public MonthlyMarginHeaderTemplate()
    {
		// Builds the XAML layout; named elements stay unset until this runs.
		InitializeComponent();
    }
}
