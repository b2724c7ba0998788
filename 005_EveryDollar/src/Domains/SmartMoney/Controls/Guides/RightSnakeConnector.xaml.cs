/*
 * Code-behind for a grid connector whose content is defined in compiled XAML.
 */
using Lorrivik.DesignSystem.Mobile.Symbols;

namespace EveryDollar.Domains.SmartMoney.Controls.Guides;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class RightSnakeConnector : Grid
{
    public RightSnakeConnector()
    {
        InitializeComponent();
    }
}
