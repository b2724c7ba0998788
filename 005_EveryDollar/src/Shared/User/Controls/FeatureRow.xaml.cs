/*
 * Code-behind for the FeatureRow control; construction only calls InitializeComponent.
 */
using Microsoft.Maui.Controls;

namespace EveryDollar.Shared.User.Controls;

public partial class FeatureRow
{
    public FeatureRow()
    {
        InitializeComponent();
    }
}
