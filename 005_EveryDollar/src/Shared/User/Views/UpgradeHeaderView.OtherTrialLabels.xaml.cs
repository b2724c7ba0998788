/*
 * Keeps the header's free-trial labels in step with its HasTrial property.
 */
using EveryDollarMobileBff.Client;
using Microsoft.Maui.Controls;

namespace EveryDollar.Shared.User.Views;

public partial class UpgradeHeaderView
{
    public UpgradeHeaderView()
    {
        InitializeComponent();
    }
    
    protected override void OnPropertyChanged(string? propertyName = null)
    {
        base.OnPropertyChanged(propertyName);
        // The dot and the trial label are set together, so when HasTrial is false both labels are
        // hidden.
        if (propertyName is not null && propertyName == UpgradeHeaderViewPropertyName.HasTrial)
        {
            FreeTrialDotLabel1.IsVisible = HasTrial;
            FreeTrialLabel.IsVisible = HasTrial;
        }
    }
}
