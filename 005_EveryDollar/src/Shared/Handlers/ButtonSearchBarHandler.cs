/*
 * Android search bar handler that adds nothing to the default SearchBarHandler.
 */
using Microsoft.Maui.Handlers;

namespace EveryDollar.Shared.Handlers;

public class ButtonSearchBarHandler : SearchBarHandler
{
}
