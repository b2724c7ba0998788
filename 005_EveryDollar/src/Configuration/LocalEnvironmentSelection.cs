/*
 * Chooses the API environment from an optional embedded JSON resource, falling back to Test when
 * the resource is missing or its value isn't recognised.
 */
using System.Reflection;
using System.Text.Json;
using IdentityModel.Client;

namespace EveryDollar.Configuration
{
    public static class LocalEnvironmentSelection
    {
        private const string AppsettingsLocalJson = "EveryDollar.appsettings.local.json";

        public static ApiEnvironment GetLocalEnvironmentKey()
        {
            var assembly = Assembly.GetExecutingAssembly();

            if (assembly.GetManifestResourceInfo(AppsettingsLocalJson) != null)
            {
                using var resStream = assembly.GetManifestResourceStream(AppsettingsLocalJson);

                var jsonOptions = new JsonDocumentOptions
                {
                    CommentHandling = JsonCommentHandling.Skip
                };

                using var jsonDocument = JsonDocument.Parse(resStream!, jsonOptions);

                var parsedEnvironment = jsonDocument.RootElement.TryGetString("ApiEnvironment");

                // Matching is exact: "QA" gives QA, but "Qa", "production" or a missing key (null)
                // all give Test.
                return parsedEnvironment switch
                {
                    "Production" => ApiEnvironment.Production,
                    "QA" => ApiEnvironment.QA,
                    _ => ApiEnvironment.Test
                };
            }

            return ApiEnvironment.Test;
        }
    }
}
