/*
 * Code-behind for the PremiumFeature control; its constructor only calls InitializeComponent.
 */
namespace EveryDollar.Shared.User.Controls;

public partial class PremiumFeature
{
    public PremiumFeature()
    {
        InitializeComponent();
    }
}
