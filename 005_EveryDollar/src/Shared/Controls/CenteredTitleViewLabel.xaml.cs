/*
 * A Label subclass whose only added behaviour is loading its compiled XAML markup in the
 * constructor.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Layouts;
using Microsoft.Maui.Handlers;
using System.Runtime.CompilerServices;



namespace EveryDollar.Shared.Controls;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class CenteredTitleViewLabel : Label
{
    public CenteredTitleViewLabel()
    {
        InitializeComponent();
    }
}
