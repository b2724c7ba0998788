/*
 * Handles the email verification page's two commands, which the toolkit exposes as
 * ReSendVerificationCodeCommand and ValidateVerificationCodeCommand. Resending tracks the tap,
 * then asks the view model for a new code and flags a creation failure. Validating clears the
 * entry and flags a wrong code, or opens onboarding on success.
 */
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Loading.ViewModels;
using EveryDollar.Shared.Exceptions;
using Lorrivik.Logging.Core;
using Lorrivik.Logging.Loggers.Mobile;
using Lorrivik.Logging.Loggers.Mobile.Events;

namespace EveryDollar.Shared.Pages;

public partial class EmailVerificationPage : ContentPage
{
    [RelayCommand]
    private async Task ReSendVerificationCode()
    {
        new ElementTapped
        {
            Screen = "EmailVerification",
            Element = "ReSendVerificationCodeLink"
        }.Track();
        // Only a failed code creation is caught; any other exception from the send leaves the
        // command.
        try
        {
            await viewModel.SendVerificationCodeAsync();
        }
        catch (CreateEmailVerificationCodeException ex)
        {
            ex.LogException();
            TriedCodeCreationFailed = true;
            OnPropertyChanged(nameof(TriedCodeCreationFailed));
        }
    }

    [RelayCommand]
    private async Task ValidateVerificationCode()
    {
        var result = await viewModel.ValidateVerificationCodeAsync();
        if (!result)
        {
            CleanVerificationCode();
            TriedWrongCode = true;
            OnPropertyChanged(nameof(TriedWrongCode));
        }
        else
        {
            // Setting MainPage swaps the whole root page rather than pushing onto the navigation
            // stack.
            Application.Current!.MainPage = new OnboardingStartPage();
        }
    }
}
