/*
 * Shows the learn-to-budget page, hiding its ascension card when ads are disabled.
 */
using EveryDollar.Common;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Extensions.DependencyInjection;

namespace EveryDollar.Domains.Profile.Pages
{
    public partial class LearnToBudgetPage : ContentPage
    {
        public LearnToBudgetPage()
        {
            InitializeComponent();

            var appFeatures = Startup.ServiceProvider.GetRequiredService<IAppFeatures>();
            // Set once at construction; later changes to the flag leave the card unchanged.
            LearnAscensionCardRef.IsVisible = appFeatures.IsAdsEnabled;
        }
    }
}
