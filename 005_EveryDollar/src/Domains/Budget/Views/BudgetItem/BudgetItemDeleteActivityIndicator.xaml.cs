/*
 * Code-behind that only loads the compiled XAML layout for this activity indicator.
 */
namespace EveryDollar.Domains.Budget.Views.BudgetItem;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class BudgetItemDeleteActivityIndicator : ActivityIndicator
{
    public BudgetItemDeleteActivityIndicator ()
	{
		InitializeComponent();
    }
}
