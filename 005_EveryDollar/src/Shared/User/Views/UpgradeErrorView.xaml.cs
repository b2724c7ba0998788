/*
 * Sets the error icon to match the kind of upgrade error in the bound view model.
 */
using EveryDollar.Shared.User.ViewModels.Purchase;
using Microsoft.Maui.Controls;

namespace EveryDollar.Shared.User.Views;

public partial class UpgradeErrorView
{
    public UpgradeErrorView()
    {
        InitializeComponent();
    }
    
    /// <summary>
    /// Acts only when BindingContext changes to an IUpgradeErrorViewModel; any other context leaves
    /// the icon unchanged.
    /// </summary>
    protected override void OnPropertyChanged(string? propertyName = null)
    {
        base.OnPropertyChanged(propertyName);
        if (propertyName is not null && propertyName == UpgradeErrorViewPropertyName.BindingContext && BindingContext is IUpgradeErrorViewModel model)
        {
            // ComingSoon gets the unavailable icon; every other type gets the failure icon.
            ErrorRd.SetFontIcon(model.Type == UpgradeErrorViewModelType.ComingSoon
                ? Lorrivik.DesignSystem.Mobile.Symbols.RdsIconUnavailable
                : Lorrivik.DesignSystem.Mobile.Symbols.RdsIconFailure);
            // Only PurchaseFail uses Medium size; ComingSoon, for example, shows the unavailable
            // icon at Xlarge.
            ErrorRd.SetSizeVariant(model.Type == UpgradeErrorViewModelType.PurchaseFail
                ? Lorrivik.DesignSystem.Mobile.Symbols.ComponentSize.Medium
                : Lorrivik.DesignSystem.Mobile.Symbols.ComponentSize.Xlarge);
        }
    }
}
