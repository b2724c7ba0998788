/*
 * Builds a text prompt screen from a list of content elements and wires its two buttons to either
 * navigation or prompt submission. SetupAsync runs inside the shared error handler: it fills the
 * container with converted views, sets button labels and routes from button-type elements, adjusts
 * padding and label text, then runs the base setup. A tap checks the button's stored route. A
 * blank route submits through the unit view model, and NavigateAsync maps other routes to
 * destinations, with any unmatched route also submitting.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Shared.Controls.Navigation;
using EveryDollar.Domains.SmartMoney.Models.Prompts;
using EveryDollar.Domains.SmartMoney.Models.TextContent;
using EveryDollar.Domains.SmartMoney.Pages.Enrollment;
using EveryDollar.Domains.SmartMoney.Subviews.Modalities.TextPromptConversion;
using EveryDollar.Domains.SmartMoney.ViewModels;
using EveryDollar.Shared.ErrorHandling;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Graphics;
using EveryDollar.Domains.Budget.Pages;
using EveryDollar.Shared.User.Pages;
using Lorrivik.DesignSystem.Mobile.Extensions;
using Lorrivik.DesignSystem.Mobile.Symbols;
using RdsButtons = Lorrivik.DesignSystem.Mobile.Styles.RdsButtons;

namespace EveryDollar.Domains.SmartMoney.Subviews.Modalities;

[XamlCompilation(XamlCompilationOptions.Compile)]
public sealed partial class TextModality : ModalityBaseView<ITextPromptModel>
{
    public TextModality()
    {
        InitializeComponent();
    }

    private string? PrimaryRoute { get; set; }

    private string? SecondaryRoute { get; set; }

    protected override async Task SetupAsync()
    {
        // Without a prompt nothing is built, and base.SetupAsync is skipped too.
        if (Prompt is null)
            return;

        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
        {
            await AddTextPromptContentAsync(Prompt.TextContentElements);
            AddPrimaryButtonContent(Prompt.TextContentElements);
            AddSecondaryButtonContent(Prompt.TextContentElements);
            UpdateTopSpacingForSmallDevices();
            UpdateNextButtonTextBasedOnUnit();
            await base.SetupAsync();
        });
    }

    private async Task AddTextPromptContentAsync(List<TextContentElement> textContentElements)
    {
        var viewsToLoadIndexes = await TextPromptConversionUtility.ConvertAsync(textContentElements);
        // Positions of Image views are recorded by list position. For converted views [Label,
        // Image, Label], this yields one entry with index 1.
        var viewIndexesToAddAfterLoading = viewsToLoadIndexes
            .Select((view, index) => new { view, index })
            .Where(item => item.view is Image)
            .ToList();

        foreach (var view in viewsToLoadIndexes)
        {
            if (view is Image)
            {
                // A 160-high spinner holds the image's slot, so later children keep their order.
                ContainerRef.Children.Add(new ActivityIndicator
                {
                    IsRunning = true,
                    Color = RdsColors.BrandPrimary.ToColor(),
                    HeightRequest = 160
                });
            }
            else
            {
                ContainerRef.Children.Add(view);
            }
        }

        foreach (var item in viewIndexesToAddAfterLoading)
        {
            // Swaps each placeholder for its image using the recorded position as the child index.
            // In the example, child 1 is replaced.
            ContainerRef.Children[item.index] = item.view;
        }
    }

    private void AddPrimaryButtonContent(List<TextContentElement> promptTextContentElements)
    {
        var primaryButtonElement = promptTextContentElements.Find(element => element.Type == TextContentElementType.PrimaryButton);
        // With no primary element, or one without a route, the route becomes "Continue". That
        // route matches no named case in NavigateAsync, so a tap submits the prompt.
        PrimaryRoute = primaryButtonElement?.Route ?? "Continue";
        PrimaryButtonRef.Text = primaryButtonElement?.Content ?? "Continue";
    }

    private void AddSecondaryButtonContent(List<TextContentElement> promptTextContentElements)
    {
        var secondaryButtonElement = promptTextContentElements.Find(element => element.Type == TextContentElementType.SecondaryButton);

        // When hidden, SecondaryRoute stays unset, so the command would submit rather than
        // navigate.
        if (secondaryButtonElement is null)
        {
            SecondaryButtonRef.IsVisible = false;
            return;
        }

        SecondaryButtonRef.IsVisible = true;
        SecondaryButtonRef.Text = secondaryButtonElement.Content;
        SecondaryRoute = secondaryButtonElement.Route ?? "Continue";
    }

    private void UpdateTopSpacingForSmallDevices()
    {
        // Displays 1920 or fewer pixels tall, including exactly 1920, get a smaller top padding of
        // 16.
        if (DeviceDisplay.MainDisplayInfo.Height <= 1920)
        {
            ContainerRef.Padding = new Thickness(24, 16, 24, 0);
        }
    }

    private void UpdateNextButtonTextBasedOnUnit()
    {
        // Runs after AddPrimaryButtonContent, so this label replaces the one taken from the
        // content elements.
        if (UnitViewModel?.Prompt?.UnitSlug == "financial-turnaround-getting-started")
        {
            PrimaryButtonRef.Text = "Got It";
        }
    }

    [RelayCommand]
    private async Task OnPrimaryButtonTappedAsync()
    {
        if (string.IsNullOrWhiteSpace(PrimaryRoute))
        {
            await SubmitPromptAsync();
            return;
        }

        await NavigateAsync(PrimaryRoute);
    }

    [RelayCommand]
    private async Task OnSecondaryButtonTappedAsync()
    {
        if (string.IsNullOrWhiteSpace(SecondaryRoute))
        {
            await SubmitPromptAsync();
            return;
        }

        await NavigateAsync(SecondaryRoute);
    }

    private async Task NavigateAsync(string? route)
    {
        if (UnitViewModel is null)
            return;

        // The modal flag is set for every route except "Budget", "3.0 Handoff" and "Continue".
        // This includes null or unknown routes that end up submitting.
        if (!NeedsDisposal(route))
            UnitViewModel.IsOpeningModal = true;
            
        switch (route)
        {
            // This check comes first, so any route containing "https" anywhere, in any case, goes
            // to the web view. The route is escaped before being passed, because it is sent as a
            // query-string value.
            case string r when r.Contains("https", StringComparison.OrdinalIgnoreCase):
                var encodedUrl = Uri.EscapeDataString(route);
                await Shell.Current.GoToAsync($"{nameof(AuthenticatedModalWebView)}?{nameof(AuthenticatedModalWebView.Route)}={encodedUrl}");
                break;
            case "Add Debt":
                await Shell.Current.GoToAsync($"./{nameof(BudgetItemSnowballDebtDetailsPage)}?CreateSnowballDebt=true");
                break;
            case "Budget":
                await Shell.Current.GoToAsync("//budget");
                break;
            case "Upgrade":
                await Shell.Current.GoToAsync($"{nameof(UpgradePrimerPage)}");
                break;
            case "3.0 Handoff":
                await Shell.Current.Navigation.PushAsync(new SmartMoneyExpectationsPage());
                break;
            default:
                await SubmitPromptAsync();
                break;
        }
    }

    private async Task SubmitPromptAsync()
    {
        if (UnitViewModel is null)
            return;

        // Failures during submission are routed through the shared error handler instead of
        // reaching the button command.
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () => await UnitViewModel.SubmitAsync());
    }

    /// <summary>
    /// Routes listed here leave IsOpeningModal unchanged when navigating.
    /// </summary>
    private static bool NeedsDisposal(string? route) =>
        route is "Budget" or "3.0 Handoff" or "Continue";
}
