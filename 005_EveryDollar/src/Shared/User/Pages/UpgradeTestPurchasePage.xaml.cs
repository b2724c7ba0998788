/*
 * Shows upgrade purchase options on a page and keeps the selected option's price text in step with
 * the upgrade view model. When the page appears it loads options, either one product looked up by
 * a platform-specific key or the full list, and selects the first. Changes on the view model and
 * in the list selection both recompute three price strings, which the page announces itself
 * because their setters raise nothing. The view model is subscribed to on appearing, unsubscribed
 * on disappearing, and disposed when the page loses its parent. Commands move on to subscription
 * confirmation, retry loading, or return to the budget.
 */
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Common;
using EveryDollar.Shared.Extensions;
using EveryDollar.Shared.User.ViewModels.Purchase;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Devices;
using Microsoft.Maui.ApplicationModel;
using Lorrivik.Logging.Loggers.Mobile;
using Syncfusion.Maui.ListView;
using System.Linq;
using System.Collections.Generic;
using System.Globalization;

namespace EveryDollar.Shared.User.Pages
{
    public partial class UpgradeTestPurchasePage : ContentPage
    {
        /// <summary>
        /// Both services are resolved once, when the page is constructed, so the page keeps one
        /// view model instance for its lifetime.
        /// </summary>
        private readonly IAppFeatures appFeatures = Startup.ServiceProvider.GetRequiredService<IAppFeatures>();
        private readonly IUpgradeViewModel viewModel = Startup.ServiceProvider.GetRequiredService<IUpgradeViewModel>();
        private readonly Dictionary<string, string> parameterDictionary = new Dictionary<string, string> { };
        /// <summary>
        /// Keeps a later OnAppearing from fetching options again and resetting the selection.
        /// </summary>
        private bool hasLoaded = false;
        private string selectedPriceText;
        private string selectedPriceSubText;
        private string selectedPriceNoTrialText;

        public UpgradeTestPurchasePage()
        {
            InitializeComponent();
        }
        public string SelectedPriceText
        {
            get
            {
                return selectedPriceText;
            }

            set
            {
                selectedPriceText = value;
            }
        }

        public string SelectedPriceSubText
        {
            get
            {
                return selectedPriceSubText;
            }

            set
            {
                selectedPriceSubText = value;
            }
        }

        public string SelectedPriceNoTrialText
        {
            get
            {
                return selectedPriceNoTrialText;
            }

            set
            {
                selectedPriceNoTrialText = value;
            }
        }

        protected override async void OnAppearing()
        {
            // This runs on every appearance, so OnDisappearing must remove the handler to keep a
            // single subscription.
            this.viewModel.PropertyChanged += this.OnPropertyChanged;
            BindingContext = this.viewModel;

            try
            {
                // With the upgrade flow disabled the page only shows the already-purchased view
                // and loads nothing. The subscription above is still made, so OnDisappearing still
                // has a handler to remove.
                if (!appFeatures.IsUpgradeFlowEnabled)
                {
                    AlreadyPurchasedView.IsVisible = true;
                    return;
                }

                if (hasLoaded)
                {
                    return;
                }

                this.LoadingIndicator.IsVisible = true;
                // Any platform other than Android uses the Apple product id key.
                var key = DeviceInfo.Current.Platform == DevicePlatform.Android ? "googleProductId" : "appleProductId";

                // Only a product id stored under that key narrows the fetch to one option.
                // Otherwise every option is fetched.
                if (parameterDictionary != null && parameterDictionary.TryGetValue(key, out string productId))
                {
                    await this.viewModel.FetchPurchaseOptionAsync(productId);
                }
                else
                {
                    await this.viewModel.FetchPurchaseOptionsAsync();
                }

                PurchaseOptions.SelectedItem = this.viewModel.PurchaseOptionTestViewModels.FirstOrDefault();
                hasLoaded = true;
                this.LoadingIndicator.IsVisible = false;
            }
            catch (System.InvalidOperationException invalidOpEx)
            {
                invalidOpEx.LogException();
                MissingSubscriptionView.IsVisible = true;
                this.LoadingIndicator.IsVisible = false;
            }
            catch (Exception e)
            {
                e.LogException();
                await this.DisplayAlert(ErrorHandling.AlertMessage.SomethingWentWrong, "OK");
                // Any other failure leaves the page. Without a Shell it is popped as a modal.
                if (Shell.Current == null)
                {
                    await Navigation.PopModalAsync();
                }
                else
                {
                    await Shell.Current.GoToAsync("..");
                }
            }
        }


        /// <summary>
        /// The view model is kept here, not disposed, so the page can appear again.
        /// </summary>
        protected override void OnDisappearing()
        {
            this.viewModel.PropertyChanged -= this.OnPropertyChanged;
        }

        protected override void OnParentSet()
        {
            base.OnParentSet();
            // A null Parent means the page has been removed, so the view model is disposed only
            // then.
            if (Parent == null)
            {
                this.viewModel.Dispose();
            }
        }

        /// <summary>
        /// Listens to the view model, not the page. The OnPropertyChanged(string) calls inside
        /// raise the page's own PropertyChanged, so they don't re-enter this handler.
        /// </summary>
        private void OnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(IUpgradeViewModel.PurchaseOptionTestViewModels))
            {
                // The selection must be set before the two text methods run, because both read
                // PurchaseOptions.SelectedItem.
                PurchaseOptions.SelectedItem = this.viewModel.PurchaseOptionTestViewModels?.FirstOrDefault();
                this.SetSelectedPriceText();
                this.SetSelectedPriceNoTrialText();
                // Raises TrialAvailable on the page, so bindings to that name re-read it after the
                // options change.
                OnPropertyChanged(nameof(IUpgradeViewModel.TrialAvailable));
            }

            if (e.PropertyName == nameof(IUpgradeViewModel.TrialAvailable))
            {
                SetSelectedPriceText();
            }
        }

        [RelayCommand]
        private async Task UpgradeAsync()
        {
            PurchaseLoadingIndicator.IsVisible = true;

            // Nothing happens unless the selected item is a PurchaseOptionViewModel. The indicator
            // is hidden either way, after the navigation is awaited.
            if (PurchaseOptions.SelectedItem is PurchaseOptionViewModel option)
            {
                await Shell.Current.GoToAsync($"{nameof(ConfirmSubscriptionPage)}?{nameof(ConfirmSubscriptionPage.SubscriptionId)}={option.SubscriptionId}");
            }
            PurchaseLoadingIndicator.IsVisible = false;
        }

        [RelayCommand]
        private async Task LoadDefaultSubscriptionsAsync()
        {
            try
            {
                this.LoadingIndicator.IsVisible = true;
                this.MissingSubscriptionView.IsVisible = false;

                // Fetches every option and ignores any product id. When the view model reports
                // PurchaseOptionTestViewModels changed, the property handler selects the first
                // option and refreshes the price texts.
                await this.viewModel.FetchPurchaseOptionsAsync();

                this.LoadingIndicator.IsVisible = false;
            }
            catch (Exception e)
            {
                e.LogException();

                await this.DisplayAlert(ErrorHandling.AlertMessage.SomethingWentWrong, "OK");

                if (Shell.Current == null)
                {
                    // if Shell has been unloaded, pop the page off the stack
                    await Navigation.PopModalAsync();
                }
                else
                {
                    await Shell.Current.GoToAsync("..");
                }
            }

            return;
        }

        [RelayCommand]
        private async static Task GoToBudgetAsync()
        {
            //should navigate to the Budget page
            await Shell.Current.GoToAsync("..");
            // The first navigation leaves this page. This absolute route then switches to the
            // budget section.
            await Shell.Current.GoToAsync("//budget");
        }

        /// <summary>
        /// The sub text depends on TrialAvailable. With a trial it names the billing period.
        /// Without one, a 12-month option gets a monthly breakdown of its price.
        /// </summary>
        private void SetSelectedPriceText()
        {
            PurchaseOptionViewModel selectedOption = PurchaseOptions.SelectedItem as PurchaseOptionViewModel;
            if (selectedOption is not null)
            {
                SelectedPriceText = selectedOption.CurrentPriceText;
                if (viewModel.TrialAvailable)
                {
                    // Only the exact duration text "12 Months" counts as yearly. Every other
                    // duration reads as monthly.
                    SelectedPriceSubText = selectedOption.DurationTextTest == "12 Months" ? " per year after trial ends. Cancel anytime." : " per month after trial ends. Cancel anytime.";
                }
                else
                {
                    // Worked example: a CurrentPriceText of "$59.99" becomes 59.99, divided by 12
                    // gives 4.99916..., and "$0.##" formats it as "$5". Parsing uses the invariant
                    // culture and expects only a leading "$"; any other price text falls back to
                    // "Cancel anytime."
                    var priceString = double.TryParse(selectedOption.CurrentPriceText?.Replace("$", ""), NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite, CultureInfo.InvariantCulture, out double price) ? (price / 12).ToString("$0.##") : null;
                    SelectedPriceSubText = selectedOption.DurationTextTest == "12 Months" && priceString != null ? $"That comes out to be {priceString}/mo. Cancel anytime." : $"Cancel anytime.";
                }
            }
            else
            {
                // With no selection the price is cleared and the sub text falls back to wording
                // that needs no option.
                SelectedPriceText = string.Empty;
                SelectedPriceSubText = viewModel.TrialAvailable ? " per month after trial ends. Cancel anytime." : "Cancel anytime.";
            }

            // The setters of these properties raise nothing, so bindings only see the new values
            // through these calls.
            OnPropertyChanged(nameof(SelectedPriceText));
            OnPropertyChanged(nameof(SelectedPriceSubText));
        }

        private void SetSelectedPriceNoTrialText()
        {
            PurchaseOptionViewModel selectedOption = PurchaseOptions.SelectedItem as PurchaseOptionViewModel;
            if (selectedOption is not null)
            {

                string priceChoice;
                // Uses the same exact "12 Months" match as SetSelectedPriceText.
                priceChoice = selectedOption.DurationTextTest == "12 Months" ? "one year" : "one month";
                SelectedPriceNoTrialText = $" today for {priceChoice} of premium features.";
            }
            // With no selection the text keeps its previous value but is still announced.
            OnPropertyChanged(nameof(SelectedPriceNoTrialText));
        }

        /// <summary>
        /// Recomputes both price texts whenever the list selection changes, including a user's
        /// pick.
        /// </summary>
        private void OnSelectedItemChanged(object sender, ItemSelectionChangedEventArgs e)
        {
            {
                SetSelectedPriceText();
                SetSelectedPriceNoTrialText();
            }
        }
    }
}
