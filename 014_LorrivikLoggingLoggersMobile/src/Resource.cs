/*
 * Exposes the Android resource designer class under this library's namespace.
 */
namespace Lorrivik.Logging.Loggers.Mobile;

public class Resource : _Microsoft.Android.Resource.Designer.Resource 
{ 
}
