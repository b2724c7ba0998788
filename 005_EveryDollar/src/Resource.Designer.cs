#pragma warning disable 1591

namespace EveryDollar
{
	public class Resource : _Microsoft.Android.Resource.Designer.ResourceConstant
	{
	}
}
#pragma warning restore 1591
