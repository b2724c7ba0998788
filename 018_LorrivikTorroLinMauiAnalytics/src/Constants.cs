/// <summary>
/// Two string constants: a XAML namespace URI and the analytics CLR namespace.
/// </summary>
internal static class Constants
{
    public const string XamlNamespace = "http://company.example/schemas/2024/analytics";
    public const string AnalyticsNamespace = "Lorrivik.LorrivikPlus.Maui.Analytics";
}
