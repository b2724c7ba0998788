// Stand-in for CommunityToolkit.Maui's Toast (not served): the built files only import its
// namespace (its one caller, DebugMenuPage.OtherHandlers, is left out of the build), so it has no members.
namespace CommunityToolkit.Maui.Alerts;

public class Toast
{
}
