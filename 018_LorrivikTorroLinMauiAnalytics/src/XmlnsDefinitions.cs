using Microsoft.Maui.Controls;

// The XAML namespaces under which the app's pages name the analytics behaviors and attached
// properties.
[assembly: XmlnsDefinition(Constants.XamlNamespace, Constants.AnalyticsNamespace)]
[assembly: XmlnsDefinition(Constants.XamlNamespace, Constants.AnalyticsNamespace + ".Behaviors")]
[assembly: XmlnsDefinition("http://rs.com/schemas/2024/analytics", Constants.AnalyticsNamespace)]
[assembly: XmlnsDefinition("http://rs.com/schemas/2024/analytics", Constants.AnalyticsNamespace + ".Behaviors")]
[assembly: XmlnsDefinition("http://schemas.example/2024/analytics", Constants.AnalyticsNamespace)]
[assembly: XmlnsDefinition("http://schemas.example/2024/analytics", Constants.AnalyticsNamespace + ".Behaviors")]
