/// <summary>
/// Holds the XAML namespace URI and the library's CLR namespace as compile-time strings.
/// </summary>
internal static class Constants
{
    public const string XamlNamespace = "http://design.example/schemas/2024/rds";
    public const string RdsNamespace = "Lorrivik.DesignSystem.Mobile";
}
