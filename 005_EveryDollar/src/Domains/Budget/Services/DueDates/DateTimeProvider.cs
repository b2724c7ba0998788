/*
 * Current time source whose virtual members subclasses can override with fixed values.
 */
namespace EveryDollar.Domains.Budget.Services.DueDates;

public class DateTimeProvider
{
    public virtual DateTime Now => DateTime.Now;
    public virtual DateTime Today => DateTime.Today;
}
