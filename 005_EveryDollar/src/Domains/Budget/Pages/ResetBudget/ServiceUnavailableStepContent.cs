/*
 * Step content view that offers a command opening an external help article in the system browser.
 */
using CommunityToolkit.Mvvm.Input;
using Lorrivik.DesignSystem.Mobile.Extensions;

namespace EveryDollar.Domains.Budget.Pages.ResetBudget;

public partial class ServiceUnavailableStepContent : ContentView
{
    public ServiceUnavailableStepContent()
    {
        InitializeComponent();
    }

    /// <summary>
    /// The attribute generates a bindable LearnMoreCommand, with the Async suffix dropped, for
    /// markup to invoke.
    /// </summary>
    [RelayCommand]
    private static async Task LearnMoreAsync() =>
        await Browser.OpenAsync("https://help.budgetapp.example/hc/en-us/articles/360037926192");
}
