/*
 * Assembles the user attribute dictionary used for experiment targeting. It draws on the
 * user-agent attributes, the current user's email and id, and the app's user type. Rules on the
 * email set the internal and automation flags, and internal users also get their email's local
 * part as a user name.
 */
using Lorrivik.Common.ApiClient.Core;

using EveryDollar.Common;
using EveryDollar.Common.User;

namespace EveryDollar.Shared.Providers;

public class OptimizelyAttributesProvider
{
    private readonly IUserAgentAttributesProvider userAgentAttributesProvider;
    private readonly IUserModel userModel;
    private readonly AppData appData;

    public OptimizelyAttributesProvider(
        IUserAgentAttributesProvider userAgentAttributesProvider,
        IUserModel userModel,
        AppData appData)
    {
        this.userAgentAttributesProvider = userAgentAttributesProvider;
        this.userModel = userModel;
        this.appData = appData;
    }

    public Dictionary<string, object> Provide()
    {
        // We can use client and device info as attributes
        var info = userAgentAttributesProvider.GetAttributes();

        // Android clientversion is 1.98.8.60... build numbers must follow up to [int].[int].[int].[int]
        // if any suffix is added like 1.98.8.60-beta1 or 1.98.8.60b1 this will be breaking.


        string digits = new string(info.ClientVersion.Where(char.IsDigit).ToArray());
        long client_long = long.Parse(digits);

        var dictionary = new Dictionary<string, object>
                         {
                           { "channel", info.Channel },
                           { "client", info.Client },
                           { "client_version", client_long },
                           { "internal_user", InternalUser() },
                           {"automation_user", AutomationUser() },
                           { "axid", userModel.Axid },
                           { "user_type", appData.UserType ?? string.Empty }
                         };

        AddUserName(dictionary);

        return dictionary;
    }

    private bool InternalUser()
    {
        string? email = userModel.Email;
        // True only for a non-empty email ending in one of two internal domains; the comparison is
        // case-sensitive.
        return !string.IsNullOrEmpty(email) && (email.EndsWith("@company.example") || email.EndsWith("@media.example"));
    }

    private bool AutomationUser()
    {
        string? email = userModel.Email;
        // Requires both the automation prefix and the test-inbox domain, also compared
        // case-sensitively.
        return !string.IsNullOrEmpty(email) && email.StartsWith("qa-automation") && email.EndsWith("@inbox.mailtrap.io");
    }

    private void AddUserName(IDictionary<string, object> attributeDictionary)
    {
        // Only internal users get a name entry, so other users' email text never enters the
        // dictionary.
        if (!InternalUser()) return;

        string email = userModel.Email;

        // Takes the text before the first '@', so "a.b@x" gives "a.b".
        string? name = email?.Split('@').FirstOrDefault();
        if (name == null) return;

        attributeDictionary.Add("user_name", name);
    }
}
