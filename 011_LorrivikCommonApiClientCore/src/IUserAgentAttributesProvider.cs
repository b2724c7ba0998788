namespace Lorrivik.Common.ApiClient.Core
{
    /// <summary>
    /// Provides the values of the User-Agent-Attributes header.
    /// </summary>
    public interface IUserAgentAttributesProvider
    {
        UserAgentAttributes GetAttributes();
    }
}
