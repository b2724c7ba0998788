/*
 * Code-behind for the AlmostPremium control; its constructor only runs InitializeComponent.
 */
using Lorrivik.LorrivikPlus.Maui.Analytics;
using Lorrivik.LorrivikPlus.Maui.Analytics.Events;

namespace EveryDollar.Shared.User.Controls;

public partial class AlmostPremium
{
    public AlmostPremium()
    {
        InitializeComponent();
    }
}
