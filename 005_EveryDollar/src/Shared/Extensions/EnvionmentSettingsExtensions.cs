/*
 * Overrides the mobile BFF host name in the given settings with a value from an optional JSON
 * resource embedded in the executing assembly, returning the same instance either way.
 */
using System.Reflection;
using System.Text.Json;
using EveryDollar.Configuration;
using IdentityModel.Client;

namespace EveryDollar.Shared.Extensions;

/// <summary>
/// Methods to extend the <see cref="EnvironmentSettings"/> class.
/// </summary>
public static class EnvionmentSettingsExtensions
{
    private const string AppsettingsLocalJson = "EveryDollar.appsettings.local.json";

    /// <summary>
    /// Apply local settings to the EveryDollar mobile environment settings.
    /// </summary>
    /// <param name="environmentSettings">The Everydollar mobile environment settings.</param>
    /// <returns>The updated environment settings.</returns>
    public static EnvironmentSettings ApplyLocalSettings(this EnvironmentSettings environmentSettings)
    {
        var assembly = Assembly.GetExecutingAssembly();
        // When no resource has this name, the info is null, so nothing is parsed and the settings
        // come back unchanged.
        var asm = assembly.GetManifestResourceInfo(AppsettingsLocalJson);

        if (asm != null)
        {
            using var stream = assembly.GetManifestResourceStream(AppsettingsLocalJson);

            // Comments in the local JSON are skipped instead of failing the parse.
            var jsonDocumentOptions = new JsonDocumentOptions
            {
                CommentHandling = JsonCommentHandling.Skip,
            };

            using var appSettingsLocalJson = JsonDocument.Parse(stream!, jsonDocumentOptions);

            // GetProperty throws if the root lacks an EnvironmentSettings property.
            var everydollarMobileBffHostName = appSettingsLocalJson.RootElement.GetProperty("EnvironmentSettings")
                .TryGetString("EveryDollarMobileBffHostName");
            if (!string.IsNullOrEmpty(everydollarMobileBffHostName))
            {
                // The Uri constructor throws if the value is not an absolute URI.
                environmentSettings.EveryDollarMobileBffHostName = new Uri(everydollarMobileBffHostName);
            }
        }

        return environmentSettings;
    }
}
