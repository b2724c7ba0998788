/*
 * Returns the current time and date through methods, so an implementation can replace the system
 * clock.
 */
namespace EveryDollar.Domains.Shared.Services;

public interface IDateTimeProvider
{
	DateTime Now();
	DateTime Today();
}
