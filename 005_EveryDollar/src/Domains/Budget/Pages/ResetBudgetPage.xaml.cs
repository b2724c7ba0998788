/*
 * Binds a view model resolved from the service provider to the page, then waits for its reset task
 * and closes the page once the view model reports that it advanced.
 */
using EveryDollar.Domains.Budget.ViewModels.Budget;
using Microsoft.Extensions.DependencyInjection;

namespace EveryDollar.Domains.Budget.Pages;

public partial class ResetBudgetPage
{
    private readonly IResetBudgetViewModel viewModel;

    public ResetBudgetPage()
    {
        InitializeComponent();
        viewModel = Startup.ServiceProvider.GetRequiredService<IResetBudgetViewModel>();
        BindingContext = viewModel;
    }

    protected override async Task ExecuteAsync(CancellationToken cancellationToken)
    {
        try
        {
            await viewModel.ResetActionTask;
        }
        catch (Exception ex)
        {
            viewModel.HandleError(ex);
        }

        // This runs even when the reset task failed, because the error was already handed to
        // HandleError; CancellationToken.None means the close ignores the execution token.
        if (await viewModel.AdvanceAsync())
        {
            await CloseAsync(CancellationToken.None);
        }
    }
}
