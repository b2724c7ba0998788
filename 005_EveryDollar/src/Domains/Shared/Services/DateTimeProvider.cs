/*
 * Returns the local clock's current time and today's midnight through IDateTimeProvider.
 */
namespace EveryDollar.Domains.Shared.Services;

public class DateTimeProvider : IDateTimeProvider
{
    public DateTime Now()
    {
        return DateTime.Now;
    }

    public DateTime Today()
    {
        return DateTime.Today;
    }
}
