using System.Collections.Generic;
using System.Linq;

namespace Lorrivik.Common.ApiClient.Core
{
    /// <summary>
    /// Provides helpful information that can be submitted as a User-Agent header in HTTP requests.
    /// </summary>
    public class UserAgentAttributes
    {
        /// <summary>
        /// The keys follow the order in which the properties were first set, and that order is kept
        /// in the output of ToString.
        /// </summary>
        private readonly Dictionary<string, string> attributes = new Dictionary<string, string>();

        /// <summary>
        /// The device that initiated this request.
        /// </summary>
        public string Device
        {
            get => this.GetValue("device");
            set => this.attributes["device"] = value;
        }

        /// <summary>
        /// The OS that initiated this request.
        /// </summary>
        public string Os
        {
            get => this.GetValue("os");
            set => this.attributes["os"] = value;
        }

        /// <summary>
        /// The OS version that initiated this request.
        /// </summary>
        public string OsVersion
        {
            get => this.GetValue("os_version");
            set => this.attributes["os_version"] = value;
        }

        /// <summary>
        /// The client that initiated this request.
        /// </summary>
        public string Client
        {
            get => this.GetValue("client");
            set => this.attributes["client"] = value;
        }

        /// <summary>
        /// The client version that initiated this request.
        /// </summary>
        public string ClientVersion
        {
            get => this.GetValue("client_version");
            set => this.attributes["client_version"] = value;
        }

        /// <summary>
        /// The channel that initiated this request.
        /// </summary>
        public string Channel
        {
            get => this.GetValue("channel");
            set => this.attributes["channel"] = value;
        }

        /// <summary>
        /// An identifier for the user agent that initiated the request.
        /// </summary>
        public string UserAgentId
        {
            get => this.GetValue("user_agent_id");
            set => this.attributes["user_agent_id"] = value;
        }

        /// <summary>
        /// Builds a string containing all user agent attributes in the format: key="value",key2="value2",key3="value3".
        /// Empty entries are not included.
        /// </summary>
        /// <returns>The string containing all user agent attributes.</returns>
        public override string ToString()
        {
            // Values are not escaped, so a quote inside a value breaks the format. For example, Os
            // "win" and Client "app" give os="win",client="app".
            return string.Join(",", this.attributes.Where(a => !string.IsNullOrEmpty(a.Value)).Select(a => a.Key + "=\"" + a.Value + "\""));
        }

        private string GetValue(string attrName)
        {
            if (!this.attributes.TryGetValue(attrName, out string attrValue))
            {
                // Unset attributes read as empty and are skipped by ToString.
                return string.Empty;
            }

            return attrValue;
        }
    }
}
