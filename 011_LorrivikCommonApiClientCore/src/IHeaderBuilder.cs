namespace Lorrivik.Common.ApiClient.Core
{
    /// <summary>
    /// Adds headers to a request or to a client's default headers.
    /// </summary>
    public interface IHeaderBuilder
    {
        IHeaderBuilder AddHeader(string name, string value);
    }
}
