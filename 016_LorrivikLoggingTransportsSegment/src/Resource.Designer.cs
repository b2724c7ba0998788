#pragma warning disable 1591

namespace Lorrivik.Logging.Transports.Segment {
	[System.CodeDom.Compiler.GeneratedCodeAttribute ("Xamarin.Android.Tools.BootstrapTasks", "16.0.0")]
	public partial class Resource : global::_Microsoft.Android.Resource.Designer.Resource {
	}
}
