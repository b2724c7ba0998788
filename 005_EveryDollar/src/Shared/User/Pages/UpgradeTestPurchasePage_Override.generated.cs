/*
 * Builds in code the view that a plan-button data template produces: each call creates a new
 * UpgradeTestPlanButton and binds four of its text properties by path to PurchaseOptionViewModel
 * members.
 */
#nullable disable
using EveryDollar.Shared.User.Controls;
using EveryDollar.Shared.User.ViewModels.Purchase;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;

namespace EveryDollar.Shared.User.Pages
{
	public partial class UpgradeTestPurchasePage : ContentPage
	{
		private sealed partial class PlanButtonTemplate
		{
			internal object LoadDataTemplate()
			{
				var planButton = new UpgradeTestPlanButton();
				// Gives each created button its own name scope, so names registered inside one
				// instance don't clash with other instances.
				NameScope.SetNameScope(planButton, new NameScope());
				// These bindings set no source, so they resolve against the button's
				// BindingContext; nameof keeps each path matching its property name after a
				// rename.
				planButton.SetBinding(UpgradeTestPlanButton.CurrentPriceTextProperty, new Binding(nameof(PurchaseOptionViewModel.CurrentPriceText)));
				planButton.SetBinding(UpgradeTestPlanButton.DurationTextProperty, new Binding(nameof(PurchaseOptionViewModel.DurationTextTest)));
				planButton.SetBinding(UpgradeTestPlanButton.RenewalTextProperty, new Binding(nameof(PurchaseOptionViewModel.RenewalTextTest)));
				planButton.SetBinding(UpgradeTestPlanButton.YearlySavingsTextProperty, new Binding(nameof(PurchaseOptionViewModel.YearlySavingsTextTest)));
				return planButton;
			}
		}
	}
}
