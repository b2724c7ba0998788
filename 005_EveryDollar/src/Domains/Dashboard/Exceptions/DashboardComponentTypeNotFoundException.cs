/*
 * Exception carrying only a caller-supplied message, with no inner exception.
 */
namespace EveryDollar.Domains.Dashboard.Exceptions;

public class DashboardComponentTypeNotFoundException : Exception
{
    public DashboardComponentTypeNotFoundException(string message) 
        : base(message)
    {
    }
}
