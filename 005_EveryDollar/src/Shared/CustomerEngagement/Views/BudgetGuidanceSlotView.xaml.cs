/*
 * Shows one guidance card and swaps its child content whenever the view model's card changes. The
 * constructor binds the view model, subscribes to its changes, then renders once. Dispose removes
 * the subscription. Rendering picks a classic or image card view by the card's interface, falls
 * back to an empty view, and logs an impression.
 */
using EveryDollar.Common.CustomerEngagement;
using EveryDollar.Shared.CustomerEngagement.Models;
using EveryDollar.Shared.CustomerEngagement.ViewModels;
using Microsoft.Extensions.DependencyInjection;
using Lorrivik.Logging.Loggers.Mobile;

namespace EveryDollar.Shared.CustomerEngagement.Views
{
    public sealed partial class BudgetGuidanceSlotView : ContentView, IDisposable
    {
        private readonly BudgetGuidanceSlotViewModel viewModel;

        public BudgetGuidanceSlotView()
        {
            InitializeComponent();
            // GetRequiredService throws if the view model is not registered.
            viewModel = Startup.ServiceProvider.GetRequiredService<BudgetGuidanceSlotViewModel>();
            BindingContext = viewModel;
            viewModel.PropertyChanged += OnGuidanceCardChanged;
            // The initial render covers a card that was already set before the subscription.
            SetContent();
        }

        /// <summary>
        /// Without unsubscribing, the view model's event keeps this view alive.
        /// </summary>
        public void Dispose() =>
            viewModel.PropertyChanged -= OnGuidanceCardChanged;

        private void OnGuidanceCardChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(viewModel.BudgetGuidanceCard))
                SetContent();
        }

        private void SetContent()
        {
            try
            {
                var model = viewModel.BudgetGuidanceCard;
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    if (model is IClassicContentCard classicModel)
                        Content = new GuidanceClassicCardView(classicModel);
                    else if (model is IImageContentCard imageModel)
                        Content = new GuidanceImageCardView(imageModel);
                    else
                        Content = new ContentView();
                });
                // A null card logs nothing.
                model?.LogImpression();
            }
            catch (Exception ex)
            {
                // A failure to read the card or log the impression is logged and not thrown to the
                // caller.
                ex.LogException();
            }
        }

        private void OnCtaTapped(object? sender, EventArgs e) =>
            BrazeCtaHandler.OnBrazeCtaTapped(viewModel);
    }
}
