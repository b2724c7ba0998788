// Stand-in for CommunityToolkit.Maui (not served): maps the toolkit XAML namespace to the types
// below, and declares the namespaces that the project imports but takes nothing from.
[assembly: XmlnsDefinition("http://schemas.microsoft.com/dotnet/2022/maui/toolkit", "CommunityToolkit.Maui.Converters")]
[assembly: XmlnsDefinition("http://schemas.microsoft.com/dotnet/2022/maui/toolkit", "CommunityToolkit.Maui.Behaviors")]
[assembly: XmlnsDefinition("http://schemas.microsoft.com/dotnet/2022/maui/toolkit", "CommunityToolkit.Maui.Views")]

namespace CommunityToolkit.Maui.Layouts { }
namespace CommunityToolkit.Maui.Storage { }
namespace CommunityToolkit.Maui.Extensions { }
namespace CommunityToolkit.Maui.Core.Extensions { }
