/*
 * Supplies the marker type the compiler requires for init-only property setters.
 */
namespace System.Runtime.CompilerServices
{
	public class IsExternalInit
	{
	}
}
