/*
 * Builds a plan button whose price, duration, renewal and savings texts bind by property name to a
 * purchase option view model.
 */
using EveryDollar.Shared.User.Controls;
using EveryDollar.Shared.User.ViewModels.Purchase;
using Microsoft.Maui.Controls;

namespace EveryDollar.Shared.User.Pages
{
    public partial class UpgradeTestPurchasePage : ContentPage
    {
        /// <summary>
        /// Returns object, the shape a MAUI DataTemplate factory takes, and creates a new button on
        /// each call.
        /// </summary>
        private static object LoadPurchaseOptionTemplate()
        {
            var planButton = new UpgradeTestPlanButton();

            // No binding source is given, so each path resolves against the button's
            // BindingContext.
            planButton.SetBinding(
                UpgradeTestPlanButton.CurrentPriceTextProperty,
                nameof(PurchaseOptionViewModel.CurrentPriceText));
            planButton.SetBinding(
                UpgradeTestPlanButton.DurationTextProperty,
                nameof(PurchaseOptionViewModel.DurationTextTest));
            // This is a fixed value rather than a binding, so every button built here shows as
            // selected.
            planButton.SetValue(UpgradeTestPlanButton.IsSelectedProperty, true);
            planButton.SetBinding(
                UpgradeTestPlanButton.RenewalTextProperty,
                nameof(PurchaseOptionViewModel.RenewalTextTest));
            planButton.SetBinding(
                UpgradeTestPlanButton.YearlySavingsTextProperty,
                nameof(PurchaseOptionViewModel.YearlySavingsTextTest));

            return planButton;
        }
    }
}
