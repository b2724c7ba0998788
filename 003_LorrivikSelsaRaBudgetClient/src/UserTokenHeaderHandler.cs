namespace Lorrivik.SelsaRa.Budget.Client;

/// <summary>
/// Delegating handler that adds a JWT token supplied by the given delegate to the
/// "Legacy-Authorization" header.
/// </summary>
public class UserTokenHeaderHandler : DelegatingHandler
{
    private readonly Func<Task<string>> jwtTokenProvider;

    /// <summary>
    /// Constructs a new instance of <see cref="UserTokenHeaderHandler"/>.
    /// </summary>
    /// <param name="jwtTokenProvider">
    /// An asynchronous callback used to supply a JWT token that will be used
    /// as the value for the "Legacy-Authorization" header.
    /// </param>
    public UserTokenHeaderHandler(Func<Task<string>> jwtTokenProvider)
    {
        this.jwtTokenProvider = jwtTokenProvider;
    }

    /// <inheritdoc />
    protected override async Task<HttpResponseMessage> SendAsync(
        HttpRequestMessage request,
        CancellationToken cancellationToken)
    {
        // The provider runs on every request, including each retry that passes through this
        // handler, so it should return a current token rather than a cached stale one.
        string? jwt = await this.jwtTokenProvider.Invoke();
        if (!string.IsNullOrEmpty(jwt))
        {
            // Headers.Add appends, so any value already on the request is removed first so that
            // the header holds only the current token.
            request.Headers.Remove("Legacy-Authorization");
            request.Headers.Add("Legacy-Authorization", jwt);
        }

        return await base.SendAsync(request, cancellationToken);
    }
}
