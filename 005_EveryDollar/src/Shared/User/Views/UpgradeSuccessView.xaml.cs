/*
 * Fills in the upgrade success view from its view model whenever BindingContext becomes an
 * IUpgradeSuccessViewModel.
 */
using Bugsnag;
using EveryDollar.Shared.User.ViewModels.Purchase;
using EveryDollarMobileBff.Client;
using Microsoft.Maui.Graphics.Platform;
using Lorrivik.LorrivikPlus.Maui.Analytics;
using Lorrivik.LorrivikPlus.Logger;
using Lorrivik.LorrivikPlus.Maui.Analytics.Events;
using Svg.Skia;
using Microsoft.Maui.Controls;
using EveryDollarMobileBff.Client;
using Microsoft.Maui;
using Lorrivik.LorrivikPlus.Maui.Analytics.Events;

namespace EveryDollar.Shared.User.Views;

public partial class UpgradeSuccessView
{
    public UpgradeSuccessView()
    {
        InitializeComponent();
    }
    
    protected override void OnPropertyChanged(string? propertyName = null)
    {
        base.OnPropertyChanged(propertyName);
        // Values are copied here only on a BindingContext change, so later edits to the model's
        // properties don't reach these labels through this method.
        if (propertyName is not null && propertyName == UpgradeSuccessViewPropertyName.BindingContext && BindingContext is IUpgradeSuccessViewModel successModel)
        {
            Success.Text = successModel.SuccessTitle;
            Subtitle.Text = successModel.SuccessSubtitle;
            // Passes the whole model to PurchaseFensTemplate before the upsell parts are toggled.
            PurchaseFensTemplate.ForAllOrNewPurchaseViewModels(successModel);
            // FeaturePreview and Upsell always share HasUpsell's value, so they are either both
            // shown or both hidden.
            FeaturePreview.IsVisible = successModel.HasUpsell;
            Upsell.IsVisible = successModel.HasUpsell;
        }
    }
}
