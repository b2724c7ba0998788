/*
 * Plain exception for an unknown view model type, carrying only the caller's message.
 */
namespace EveryDollar.Domains.Budget.Exceptions;

public class ViewModelTypeNotFoundException : Exception
{
	public ViewModelTypeNotFoundException(string message) : base(message)
	{
	}
}
