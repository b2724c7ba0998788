/*
 * Drives a six-box email verification code screen: each box holds one digit, and every text change
 * rebuilds the full code in the view model. Typed digits move focus forward, deletions move it
 * back, and pasted text is spread across the boxes while a flag suppresses the change handler.
 * Opening the page sends a code. Commands validate the code, resend it, log out to start over, or
 * open the help centre, with error flags raised for bindings.
 */
using Lorrivik.DesignSystem.Mobile.Extensions;
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Common;
using EveryDollar.Loading.ViewModels;
using EveryDollar.Shared.Controls;
using EveryDollar.Shared.Exceptions;
using EveryDollar.Shared.Services;
using Microsoft.Extensions.DependencyInjection;
using Lorrivik.DesignSystem.Mobile.Symbols;
using Lorrivik.Logging.Core;
using Lorrivik.Logging.Loggers.Mobile;
using Lorrivik.Logging.Loggers.Mobile.Events;
using System.Text.RegularExpressions;

namespace EveryDollar.Shared.Pages;

public partial class EmailVerificationPage : ContentPage
{
    private readonly IStatusBarService statusBarService;
    private readonly EmailVerificationViewModel viewModel;
    /// <summary>
    /// Set while a paste writes several boxes, so the change handler ignores those nested writes.
    /// </summary>
    private bool isPasting = false;
    /// <summary>
    /// Ordered as on screen; a box's array index is its position in the code.
    /// </summary>
    private readonly EntryLabel[] entryLabels;

    /// <summary>
    /// Set on the first failed validation and never reset here; change notification is raised by
    /// hand.
    /// </summary>
    public bool TriedWrongCode { get; private set; }

    public bool TriedCodeCreationFailed { get; private set; }

    public EmailVerificationPage()
    {
        this.InitializeComponent();

        // Must follow InitializeComponent, which creates the boxes.
        this.entryLabels = [this.VCode1, this.VCode2, this.VCode3, this.VCode4, this.VCode5, this.VCode6];
        this.statusBarService = Startup.ServiceProvider.GetRequiredService<IStatusBarService>();
        this.BindingContext = this.viewModel = Startup.ServiceProvider.GetRequiredService<EmailVerificationViewModel>();
    }

    protected override void OnAppearing()
    {
        this.statusBarService.SetStatusBarColor(RdsColors.Bg1.ToColor());
        base.OnAppearing();

        // Not awaited, so the page shows without waiting for the send.
        _ = Task.Run(async () => await this.viewModel.SendVerificationCodeAsync());
    }

    [RelayCommand]
    private async Task ValidateVerificationCode()
    {
        bool isCodeVerified = await this.viewModel.ValidateVerificationCodeAsync();

        if (!isCodeVerified)
        {
            // Clearing first lets the user retype at once from the first box.
            this.CleanVerificationCode();
            this.TriedWrongCode = true;
            this.OnPropertyChanged(nameof(this.TriedWrongCode));
        }
        else
        {
            Application.Current.MainPage = new OnboardingStartPage();
        }
    }

    [RelayCommand]
    private async Task ReSendVerificationCode()
    {
        new ElementTapped
        {
            Element = "ReSendVerificationCodeLink",
            Screen = "EmailVerification"
        }.Track();

        try
        {
            await this.viewModel.SendVerificationCodeAsync();
        }
        catch (CreateEmailVerificationCodeException e)
        {
            e.LogException();
            this.TriedCodeCreationFailed = true;
            this.OnPropertyChanged(nameof(this.TriedCodeCreationFailed));
        }
    }

    private void VerificationCodeOnTextChanged(object sender, TextChangedEventArgs e)
    {
        if (this.isPasting || sender == null || e.NewTextValue == null)
        {
            return;
        }

        // Runs before the checks below, so the code reflects even input that is then reverted.
        // Placeholder spaces trim away: boxes "1","2"," " give "12".
        this.viewModel.VerificationCode = this.FillVerificationCode();

        if (sender is not EntryLabel entry)
        {
            return;
        }

        // A blank first box is forced to empty, so it never keeps a placeholder space.
        if (e.NewTextValue.Trim() == string.Empty && entry == this.VCode1)
        {
            entry.Text = string.Empty;
            return;
        }

        // A lone space is the placeholder from FocusNextEntry and is allowed. The pattern also
        // matches "", so deletions reach the next check.
        if (e.NewTextValue != " " && !OnlyNumbersRegex().IsMatch(e.NewTextValue))
        {
            entry.Text = e.OldTextValue;
            return;
        }

        // Text going from non-empty to empty is a backspace, which moves focus one box back.
        if (e != null && e.OldTextValue != null && e.NewTextValue == ""  && e.OldTextValue != "")
        {
            this.FocusPreviousEntry(entry);
            return;
        }
     
        if (e.NewTextValue != " ")
        {
            this.FillAndFocusNextEntry(entry, e.NewTextValue);
        }
    }

    private string FillVerificationCode()
    {
        return string.Join(string.Empty, this.entryLabels.Select(entry => entry.Text == null ? string.Empty : entry.Text.Trim()));
    }

    private void FillAndFocusNextEntry(EntryLabel entry, string text)
    {
        int selectedIndex = Array.IndexOf(this.entryLabels, entry);
        // A single character advances to the next empty box. Longer text is treated as a paste.
        if (text.Length == 1)
        {
            this.FocusNextEntry(entry);
            return;
        }

        this.isPasting = true;
       
        // Stops at the last box, so extra characters are dropped: "12345678" pasted into box 0
        // fills all six boxes.
        for (int i = 0; i < text.Length && i + selectedIndex < this.entryLabels.Length; i++)
        {
            this.entryLabels[i + selectedIndex].Text = text[i].ToString();
        }

        // Focus moves to the box after the last one filled; if the text reaches the last box,
        // the last box is focused.
        if (selectedIndex + text.Length < this.entryLabels.Length)
        {
            this.entryLabels[selectedIndex + text.Length].Focus();
        }
        else
        {
            this.entryLabels[5].Focus();
        }
        
        this.isPasting = false;
    }

    private void FocusPreviousEntry(EntryLabel entry)
    {
        var selectedIndex = Array.IndexOf(this.entryLabels, entry);
        if (selectedIndex > 0)
        {
            this.entryLabels[selectedIndex - 1].Focus();
        }
    }

    private void FocusNextEntry(EntryLabel entry)
    {
        int selectedIndex = Array.IndexOf(this.entryLabels, entry);
        // Finds the first empty box after this one and seeds it with a space, which the change
        // handler accepts without moving focus again. If no later box is empty, focus stays.
        for (int i = selectedIndex; i < this.entryLabels.Length - 1; i++)
        {
            if (string.IsNullOrEmpty(this.entryLabels[i + 1].Text))
            {
                this.entryLabels[i + 1].Text = " ";
                this.entryLabels[i + 1].Focus();
                return;
            }
        }
    }

    private void CleanVerificationCode()
    {
        foreach (EntryLabel entry in this.entryLabels)
        {
            if (entry.Text != null)
            {
                // Each clear re-enters the change handler and may move focus back a box. The final
                // focus call below overrides that.
                entry.Text = string.Empty;
            }
        }

        this.entryLabels[0].Focus();
    }

    [GeneratedRegex(@"^\d*$")]
    private static partial Regex OnlyNumbersRegex();

    [RelayCommand]
    private static async Task OnStartOverTappedAsync()
    {
        new ElementTapped
        {
            Element = "StartOverLink",
            Screen = "EmailVerification"
        }.Track();

        // Logout completes before the start page replaces this one.
        await Startup.ServiceProvider
            .GetRequiredService<IAuthService>()
            .LogoutAsync();

        Application.Current.MainPage = new StartPage();
    }

    [RelayCommand]
    private static async Task OnGoToHelp()
    {
        new ElementTapped
        {
            Element = "GoToHelpCenterLink",
            Screen = "EmailVerification"
        }.Track();

        // Opens the help centre in the system browser.
        await Browser.OpenAsync("https://help.budget-app.example/hc/en-us");
    }
}
