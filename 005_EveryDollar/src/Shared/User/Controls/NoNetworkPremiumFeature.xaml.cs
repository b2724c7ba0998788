/*
 * Code-behind for NoNetworkPremiumFeature; its constructor only calls InitializeComponent.
 */
namespace EveryDollar.Shared.User.Controls;

public partial class NoNetworkPremiumFeature 
{
    public NoNetworkPremiumFeature()
    {
        InitializeComponent();
    }
}
