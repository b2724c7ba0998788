/*
 * Turns an exception into a log entry, a user-facing alert, or both. HandleErrorAsync chooses an
 * AlertMessage from the exception's type or HTTP status, logs some cases, then shows the alert
 * through the current thread's dispatcher. HandleExpectedError logs without showing anything. The
 * two static helpers show a given message directly, and one also runs a follow-up task after the
 * alert. Every display path does nothing when the calling thread has no dispatcher.
 */
using System.Net;
using EveryDollar.Clients.Exceptions;
using EveryDollar.Common;
using EveryDollar.Domains.Budget.Exceptions.Budget;
using EveryDollar.Domains.Insights.Exceptions;
using EveryDollar.Domains.SmartMoney.Exceptions;
using EveryDollar.Domains.Transactions.Exceptions;
using EveryDollar.Shared.Exceptions;
using EveryDollar.Shared.Extensions;
using Microsoft.Maui.Dispatching;
using Lorrivik.Logging.Loggers.Mobile;

namespace EveryDollar.Shared.ErrorHandling;

public class ErrorHandler : IErrorHandler
{
    public async Task HandleErrorAsync(Exception ex)
    {
        await LogAndDisplayExceptionAsync(ex);
    }

    public void HandleExpectedError(Exception ex)
    {
        ex.LogException();
    }

    public static async Task DisplayAlertWithOnDismissActionAsync(AlertMessage alertMessage, Func<Task> onDismiss)
    {
        // GetForCurrentThread yields null on a thread without a dispatcher; then no alert appears
        // and onDismiss never runs.
        var dispatcher = Microsoft.Maui.Dispatching.Dispatcher.GetForCurrentThread();

        if (dispatcher != null)
        {
            await dispatcher.DispatchAsync(async () =>
            {
                await Application.Current!.MainPage!.DisplayAlert(alertMessage.Title, alertMessage.Detail);

                // Any exception thrown by onDismiss is caught and discarded, so it never reaches
                // the caller or the dispatcher.
                try
                {
                    await onDismiss();
                }
                catch (Exception)
                {
                }
            }).ConfigureAwait(false);
        }
    }

    public static async Task DisplayAlertAsync(AlertMessage alertMessage)
    {
        var dispatcher = Microsoft.Maui.Dispatching.Dispatcher.GetForCurrentThread();

        if (dispatcher != null)
        {
            await dispatcher.DispatchAsync(async () =>
            {
                await Application.Current!.MainPage!.DisplayAlert(alertMessage.Title, alertMessage.Detail);
            }).ConfigureAwait(false);
        }
    }

    private static async Task LogAndDisplayExceptionAsync(Exception ex)
    {
        // Default for any exception no branch below replaces. Branches are tested in order, so the
        // first matching type wins.
        var message = AlertMessage.SmallError;

        if(ex is EveryDollarHttpException httpEx)
        {
            // Worked cases: 503 or 500 gives ServiceUnavailable, 504 gives StillWaiting, and 401
            // and 403 both give AccessDenied. An unlisted code such as 409 takes the default arm
            // and gives ServerError. HTTP exceptions are not logged on this path.
            message = httpEx.StatusCode switch
            {
                HttpStatusCode.ServiceUnavailable or
                HttpStatusCode.InternalServerError => AlertMessage.ServiceUnavailable,
                HttpStatusCode.PaymentRequired or
                HttpStatusCode.NotImplemented or
                HttpStatusCode.BadGateway => AlertMessage.ServerError,
                HttpStatusCode.GatewayTimeout => AlertMessage.StillWaiting,
                (HttpStatusCode)0 => AlertMessage.ConnectionFailed,
                HttpStatusCode.BadRequest => AlertMessage.BadRequest,
                HttpStatusCode.Unauthorized => AlertMessage.AccessDenied,
                HttpStatusCode.Forbidden => AlertMessage.AccessDenied,
                HttpStatusCode.NotFound => AlertMessage.NotFound,
                _ => AlertMessage.ServerError
            };
        }
        else if (ex is KeyNotFoundException keyEx)
        {
            // Logs the original under a KeyMissingException that carries its stack trace in the
            // message and the original as the inner exception; the alert stays SmallError.
            new KeyMissingException($"KeyNotFoundException {keyEx.StackTrace}", ex).LogException();
        }
        else if (ex is BudgetCreateException or BudgetCloneException)
        {
            message = AlertMessage.RomanticServerError;
        }
        else if (ex is OperationCanceledException)
        {
            message = AlertMessage.RomanticNetworkError;
        }
        else if (ex is TransactionsRefreshException)
        {
            message = AlertMessage.RomanticNetworkError;
        }
        else if (ex is SmartMoneyUnitException)
        {
            ex.LogException();
            message = AlertMessage.SmartMoneyUnitError;
        }
        else if (ex is SmartMoneyGetUnitException)
        {
            message = AlertMessage.SmartMoneyUnitError;
        }
        else if( ex is BudgetItemUpdateException)
        {
            message = AlertMessage.BudgetItemUpdateError;
        }
        else if (ex is InsightsUnavailableException)
        {
            message = AlertMessage.ServiceUnavailable;
            ex.LogException();
        }
        else
        {
            // Unrecognised exceptions are logged and show SmallError.
            ex.LogException();
        }

        var dispatcher = Microsoft.Maui.Dispatching.Dispatcher.GetForCurrentThread();

        if (dispatcher != null)
        {
            await dispatcher.DispatchAsync(async () =>
            {
                await Application.Current!.MainPage!.DisplayAlert(message, "OK");
            });
        }
    }
}
