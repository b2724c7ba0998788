/*
 * Runs a caller's action inside a try block and reports any exception to the IErrorHandler
 * resolved from Startup.ServiceProvider. Each method returns true on success and false when an
 * exception was caught. The cleanup overload runs its cleanup in finally, after any report has
 * finished.
 */
using EveryDollar.Common;
using Microsoft.Extensions.DependencyInjection;

namespace EveryDollar.Shared.ErrorHandling;

public static class EveryDollarErrorHandler
{
    public static async Task<bool> ExecuteWithErrorHandlingAsync(Func<Task> asyncAction)
    {
        try
        {
            await asyncAction();
            return true;
        }
        catch (Exception e)
        {
            await ReportExceptionAsync(e);
            return false;
        }
    }

    public static async Task<bool> ExecuteWithErrorHandlingAsync(Func<Task> asyncAction, Action cleanupAction)
    {
        try
        {
            await asyncAction();
            return true;
        }
        catch (Exception e)
        {
            await ReportExceptionAsync(e);
            return false;
        }
        finally
        {
            cleanupAction();
        }
    }

    public static bool ExecuteWithErrorHandling(Action action)
    {
        try
        {
            action();
            return true;
        }
        catch (Exception e)
        {
            ReportException(e);
            return false;
        }
    }

    private static async Task ReportExceptionAsync(Exception e)
    {
        await Startup.ServiceProvider.GetRequiredService<IErrorHandler>().HandleErrorAsync(e);
    }
    
    private static void ReportException(Exception e)
    {
        // The handler's task is not awaited, so ExecuteWithErrorHandling returns false before the
        // alert appears, and exceptions from the handler are not observed here.
        Startup.ServiceProvider.GetRequiredService<IErrorHandler>().HandleErrorAsync(e).ConfigureAwait(false);
    }
}
