/*
 * Thrown by FillScheduleExtensions.ToContract when a schedule has no fill rates; the message names
 * the schedule ID.
 */
namespace EveryDollar.Domains.Budget.Exceptions;

public class FillScheduleEmptyException : Exception
{
	public FillScheduleEmptyException(string fillScheduleId)
		: base($"fill schedule ({fillScheduleId}) trying to be updated with no fill rates")
	{
	}
}
