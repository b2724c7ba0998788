/*
 * Code-behind for a compiled XAML view whose constructor only loads its markup.
 */
namespace EveryDollar.Domains.Transactions.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class SuggestedMerchantNamesView
{
    public SuggestedMerchantNamesView()
    {
        InitializeComponent();
    }
}
