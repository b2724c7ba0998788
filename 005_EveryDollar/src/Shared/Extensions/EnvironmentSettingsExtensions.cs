/*
 * Optionally overrides the mobile BFF host name with a value from a local JSON file embedded as a
 * manifest resource. If the resource is absent, or the value is missing or empty, the settings
 * pass through unchanged. The same settings instance is changed in place and then returned, so the
 * caller can chain the call.
 */
using System.Reflection;
using System.Text.Json;
using IdentityModel.Client;
using EveryDollar.Configuration;

namespace EveryDollar.Shared.Extensions
{
    public static class EnvironmentSettingsExtensions
    {
        private const string AppsettingsLocalJson = "EveryDollar.appsettings.local.json";

        public static EnvironmentSettings ApplyLocalSettings(this EnvironmentSettings environmentSettings)
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            // Checking the resource info first lets a build without the local file skip reading
            // and parsing altogether.
            if (assembly.GetManifestResourceInfo(AppsettingsLocalJson) != null)
            {
                using (var stream = assembly.GetManifestResourceStream(AppsettingsLocalJson))
                {
                    // Skipping comments lets the local file contain JSON comments without making
                    // the parse fail.
                    var options = new JsonDocumentOptions
                    {
                        CommentHandling = JsonCommentHandling.Skip
                    };
                    using (JsonDocument localSettings = JsonDocument.Parse(stream, options))
                    {
                        // GetProperty throws if the EnvironmentSettings section is missing, so an
                        // embedded file must contain that section.
                        var everyDollarMobileBffUrl =
                            localSettings.RootElement.GetProperty("EnvironmentSettings").TryGetString("EveryDollarMobileBffHostName");
                        if (!string.IsNullOrEmpty(everyDollarMobileBffUrl))
                        {
                            // A value that is not an absolute URI makes this constructor throw
                            // instead of being ignored.
                            environmentSettings.EveryDollarMobileBffHostName = new Uri(everyDollarMobileBffUrl);
                        }
                    }
                }
            }

            return environmentSettings;
        }
    }
}
