/*
 * A MAUI content view whose constructor builds its layout from the paired XAML markup.
 */
using Microsoft.Maui.Controls;

namespace EveryDollar.Domains.BankConnect.Pages.Views;

public partial class FlattenedAccountFooterView : ContentView
{
    public FlattenedAccountFooterView()
    {
        InitializeComponent();
    }
}
