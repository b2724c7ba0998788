/*
 * Shows a phone opt-in prompt and exposes its actions as relay commands. Tapping the border
 * focuses the phone entry. Switching to phone entry replaces the header text, hides the agree
 * button and subtext, and shows the entry card, legal text and next button. The privacy and terms
 * commands flag the unit view model as opening a modal, then push that page onto the shell's modal
 * stack. Skip clears the phone number and submits the prompt.
 */
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Domains.Profile.Pages;
using EveryDollar.Domains.SmartMoney.Models.Prompts;
using EveryDollar.Shared.ErrorHandling;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace EveryDollar.Domains.SmartMoney.Subviews.Modalities;

[XamlFilePath("Domains/SmartMoney/Subviews/Modalities/PhoneOptInModality.xaml")]
public sealed partial class PhoneOptInModality : ModalityBaseView<IPhoneOptInPromptModel>
{
    public PhoneOptInModality()
    {
        this.InitializeComponent();
    }

    [RelayCommand]
    void BorderTapped()
    {
        // The property pattern also fails when the entry reference is null, and it skips the focus
        // call if the entry already has focus.
        if (!this.IsDisposed && this.PhoneNumberEntryLabelRef is { IsFocused: false })
        {
            this.PhoneNumberEntryLabelRef.Focus();
        }
    }

    [RelayCommand]
    void ChangeToPhoneEntry()
    {
        if (this.IsDisposed || this.UnitViewModel is null || this.Prompt?.Question is null)
        {
            return;
        }

        EveryDollarErrorHandler.ExecuteWithErrorHandling(() =>
        {
            this.HeaderLabelRef.Text = "Enter your phone number below.";
            this.AgreeButtonRef.IsVisible = false;
            this.SubtextLabelRef.IsVisible = false;
            this.PhoneEntryCardRef.IsVisible = true;
            this.LegalText.IsVisible = true;

            this.NextButtonRef.IsVisible = true;
        });
    }

    [RelayCommand]
    async Task PrivacyPolicyAsync()
    {
        if (this.IsDisposed || this.UnitViewModel is null)
        {
            return;
        }

        // The flag is set before the push is awaited, so it is already true while the modal opens.
        this.UnitViewModel.IsOpeningModal = true;

        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
        {
            await Shell.Current.Navigation.PushModalAsync(new PrivacyPolicyModal());
        });
    }

    [RelayCommand]
    async Task TermsOfUseAsync()
    {
        if (this.IsDisposed || this.UnitViewModel is null)
        {
            return;
        }
        this.UnitViewModel.IsOpeningModal = true;

        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
        {
            await Shell.Current.Navigation.PushModalAsync(new TermsOfUseModal());
        });
    }

    [RelayCommand]
    async Task SkipAsync()
    {
        if (this.IsDisposed || this.UnitViewModel is null || this.Prompt?.Question is null)
        {
            return;
        }

        // The number is cleared before submitting so a skipped prompt carries no phone number.
        this.Prompt.Question.PhoneNumber = null;

        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(async () =>
        {
            await this.UnitViewModel.SubmitAsync();
        });
    }
}
