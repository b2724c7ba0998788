/*
 * Handles exceptions through an awaitable path or, for expected errors, a synchronous one.
 */
using System;
using System.Threading.Tasks;

namespace EveryDollar.Common;

public interface IErrorHandler
{
    Task HandleErrorAsync(Exception ex);
    void HandleExpectedError(Exception ex);
}
