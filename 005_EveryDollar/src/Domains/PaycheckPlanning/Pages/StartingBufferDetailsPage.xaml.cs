/*
 * Edit page for the starting budget buffer, bound to a view model taken from the service provider.
 * Save ignores repeat taps while busy, saves the buffer, then returns to the previous page through
 * the shared error handler.
 */
using System;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls;
using EveryDollar.Domains.PaycheckPlanning.ViewModels;
using EveryDollar.Shared.ErrorHandling;

namespace EveryDollar.Domains.PaycheckPlanning.Pages;

public partial class StartingBufferDetailsPage : ContentPage
{
    /// <summary>
    /// True once Save starts, so further taps return early; only the callback handed to the error
    /// handler sets it back to false.
    /// </summary>
    private bool isNavigating = false;
    private readonly EditBudgetBufferViewModel viewModel;

    public StartingBufferDetailsPage()
    {
        InitializeComponent();
        BindingContext = viewModel = Startup.ServiceProvider.GetRequiredService<EditBudgetBufferViewModel>();
    }

    private async void OnSaveClicked(object sender, EventArgs e)
    {
        if (isNavigating)
            return;

        isNavigating = true;
        await EveryDollarErrorHandler.ExecuteWithErrorHandlingAsync(
            async () =>
            {
                await viewModel.SaveBuffer();
                // ".." pops back to the previous Shell page, and it runs only after SaveBuffer has
                // completed.
                await Shell.Current.GoToAsync("..");
            },
            () => isNavigating = false);
    }
}
