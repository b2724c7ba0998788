using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Lorrivik.Logging.Core;

/// <summary>
/// Provides methods for sending log batches via HTTP with basic authentication.
/// </summary>
public sealed class HttpBasicAuthLogBatchSender : IBatchSender, IDisposable
{
    private readonly HttpClient httpClient;
    private readonly HttpBasicAuthLogBatchSenderConfig config;

    /// <summary>
    /// Initializes a new instance of the <see cref="HttpBasicAuthLogBatchSender"/> class.
    /// </summary>
    /// <param name="config">Configuration for log batch sender.</param>
    /// <param name="messageHandler">The message handler to use for HTTP requests.</param>
    public HttpBasicAuthLogBatchSender(HttpBasicAuthLogBatchSenderConfig config, HttpMessageHandler messageHandler)
    {
        this.config = config;
        // The client owns the handler by default, so disposing this sender also disposes the
        // handler passed in.
        this.httpClient = new HttpClient(messageHandler);

        // Add basic auth header
        string encoded = Convert.ToBase64String(Encoding.ASCII.GetBytes($"{config.BasicAuthUsername}:{config.BasicAuthPassword}"));
        // Set once on the client's default headers, so every batch carries the same credentials;
        // empty username and password still produce a header, encoding just ":".
        this.httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", encoded);
    }

    /// <inheritdoc />
    public async Task SendBatchAsync(string payload, CancellationToken cancellationToken)
    {
        using HttpRequestMessage request = new(HttpMethod.Post, this.config.IngestUrl);
        request.Content = new StringContent(payload, Encoding.UTF8, "application/json");

        HttpResponseMessage response = await this.httpClient.SendAsync(request, cancellationToken);

        // A non-success status throws, so callers see failed batches as exceptions rather than
        // silent drops.
        response.EnsureSuccessStatusCode();
    }

    /// <inheritdoc />
    public void Dispose()
    {
        this.httpClient.Dispose();
    }
}
