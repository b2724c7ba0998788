/*
 * Reads and updates one user's preferences for the configured application with GET and PUT on the
 * same users/me path. Every response passes through SendUserPreferenceListRequestAsync, which
 * keeps the returned JSON in cachedInstance on success and clears it on failure.
 * BuildRequestFromCache uses that cache so a PUT carries only changed fields.
 * UpdatePreferenceAsync fetches first when the cache is empty, so there is a base to compare
 * against. The constructor checks the config and hands ConfigurePipeline to the base client to set
 * headers and handlers.
 */
using Microsoft.CorrelationVector;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using Lorrivik.Common.ApiClient.Core;
using Lorrivik.Common.ApiClient.Core.Pipeline;
using Lorrivik.UserPreferenceService.Client.Common;

namespace Lorrivik.UserPreferenceService.Client;

/// <summary>
/// User Preference Service Client.
/// </summary>
public class UserPreferenceServiceClient<T> : Lorrivik.Common.ApiClient.Core.ApiClient, IUserPreferencesServiceClient<T> where T : class
{
    /// <summary>
    /// This value goes in the path
    /// </summary>
    private const string Mount = "rplus/user-preference/";
    /// <summary>
    /// Last successful response body as a property-to-value map, shared by all calls on this
    /// instance. It is null until a call succeeds and becomes null again after any failure.
    /// </summary>
    private Dictionary<string, object>? cachedInstance;
    
    private readonly IRetryPolicy retryPolicy;
    private readonly IApiClientLogger clientLogger;
    private readonly Func<Task<string>> jwtTokenProvider;
    private readonly string applicationId;
    private readonly IUserAgentAttributesProvider userAttributesProvider;
    private readonly HttpMessageHandler requestHandler;
    
    /// <summary>
    /// Gets User Preference.
    /// </summary>
    /// <param name="correlationVector">correlationVector.</param>
    /// <param name="cancellationToken">CancellationToken.</param>
    /// <returns>Preferences instance.</returns>
    public Task<UserPreferenceServiceResult<T>> GetUserPreferencesAsync(CorrelationVector correlationVector, CancellationToken cancellationToken)
    {
        // path format: rplus/user-preference/users/{userId}/applications/{applicationId}
        var getRequest = HttpRequestBuilder.BuildGetRequest()
            .WithUri($"{Mount}users/me/applications/{applicationId}")
            .WithCorrelationVector(correlationVector)
            .Build();

        // A successful GET also refreshes cachedInstance as a side effect.
        return SendUserPreferenceListRequestAsync(getRequest, cancellationToken);
    }

    /// <summary>
    /// Updates User Preference.
    /// </summary>
    /// <param name="instance">instance.</param>
    /// <param name="correlationVector">correlationVector.</param>
    /// <param name="cancellationToken">CancellationToken.</param>
    /// <returns>Preferences instance.</returns>
    public async Task<UserPreferenceServiceResult<T>> UpdatePreferenceAsync(T instance, CorrelationVector correlationVector, CancellationToken cancellationToken)
    {
        // path format: rplus/user-preference/users/{userId}/applications/{applicationId}
        if (cachedInstance == null)
        {
            // With no cache, a GET fills it first. If that GET fails, its failure is returned as
            // is, no PUT is sent and the cache stays null.
            var getReqresult = await GetUserPreferencesAsync(correlationVector, cancellationToken);
            if (!getReqresult.IsSuccessful)
            {
                return getReqresult;
            }
        }
        // On this path cachedInstance is set, so the body is a diff; the full object is sent only
        // if the cache was already set and somehow cleared.
        var putRequest = HttpRequestBuilder.BuildPutRequest()
            .WithUri($"{Mount}users/me/applications/{applicationId}")
            .WithCorrelationVector(correlationVector)
            .WithJsonStringContent(BuildRequestFromCache(instance))
            .Build();

        // The PUT response replaces the cache, so the next update is compared with what the
        // service returned rather than with what was sent.
        return await SendUserPreferenceListRequestAsync(putRequest, cancellationToken);
    }

    private async Task<UserPreferenceServiceResult<T>> SendUserPreferenceListRequestAsync(HttpRequestMessage request, CancellationToken cancellationToken)
    {
        // The body is read as a JObject so the same data can fill both the dictionary cache and
        // the typed result.
        var response = await (await SendAsync(request, cancellationToken)).ToResultAsync<JObject>();
        if (response.IsSuccessful)
        {
            // Values are kept as Json.NET converts them to object, which BuildRequestFromCache
            // compares with Equals.
            cachedInstance = response.Data!.ToObject<Dictionary<string, object>>();
            return new UserPreferenceServiceResult<T>(response.StatusCode, response.Data!.ToObject<T>()!);
        }

        // Clearing the cache on any failure forces the next update to fetch fresh data before
        // building a diff.
        cachedInstance = null;
        return UserPreferenceServiceResult<T>.Failure(response.StatusCode, response.Error!);
    }

    /// <summary>
    /// Builds the PUT body: the whole instance with no cache, otherwise only fields the cache lacks
    /// or whose value differs from it.
    /// </summary>
    private string BuildRequestFromCache(T instance)
    {
        // camelCase names are used for both the full body and the diff, so the diff's property
        // names are the keys looked up in the cache.
        var serializationSettings = new JsonSerializerSettings()
        {
            ContractResolver = new DefaultContractResolver
            {
                NamingStrategy = new CamelCaseNamingStrategy()
            }
        };
        
        if (cachedInstance == null)
        {
            // With no cache there is nothing to compare against, so the whole instance is sent.
            return JsonConvert.SerializeObject(instance, serializationSettings);
        }
        
        var newInstance =
            JObject.FromObject(instance, new JsonSerializer() { ContractResolver = serializationSettings.ContractResolver });
        var updatedFields = new JObject();
        foreach (var (property, token) in newInstance)
        {
            // Tokens that are not strings are compared as bools (a null one as null), so properties
            // must be strings or bools or conversion throws.
            object value = token!.Type == JTokenType.String ? token.ToString() : token.ToObject<bool?>();
            // A property missing from the cache is sent; an unchanged one is left out.
            // Example: cached darkMode=true, new darkMode=false sends {"darkMode":false}.
            if (!cachedInstance.TryGetValue(property, out var cachedValue) || !Equals(cachedValue, value))
            {
                // The original token is added, not the converted value, so the JSON type is kept
                // in the body.
                updatedFields.Add(property, token);
            }
        }

        // The keys are already camelCase from newInstance, so no settings are needed here. If
        // nothing changed, the body is {}.
        return JsonConvert.SerializeObject(updatedFields);
    }
    
    public UserPreferenceServiceClient(
        UserPreferenceServiceClientConfig config,
        IRetryPolicy retryPolicy,
        IApiClientLogger clientLogger,
        Func<Task<string>> jwtTokenProvider,
        IUserAgentAttributesProvider attributesProvider,
        HttpMessageHandler requestHandler)
    {
        // Only HostName is checked; ApplicationId and Port are taken as given.
        if (string.IsNullOrEmpty(config.HostName))
        {
            throw new ArgumentException("Invalid HostName in the config", nameof(config));
        }

        this.retryPolicy = retryPolicy ?? throw new ArgumentNullException(nameof(retryPolicy));
        this.clientLogger = clientLogger ?? throw new ArgumentNullException(nameof(clientLogger));
        // jwtTokenProvider, attributesProvider and requestHandler are stored without null checks,
        // unlike the two fields above.
        this.jwtTokenProvider = jwtTokenProvider;
        applicationId = config.ApplicationId;
        userAttributesProvider = attributesProvider;
        this.requestHandler = requestHandler;
        
        ConfigureClient(new ApiClientConfig
            {
                BaseUri = new Uri($"https://{config.HostName}:{config.Port}"),
                DefaultRequestTimeout = config.DefaultTimeout
            },
            ConfigurePipeline);
    }

    protected void ConfigurePipeline(HttpClientBuilder clientBuilder)
    {
        // The default headers apply to every request. The four pipeline handlers are added in this
        // order, and requestHandler is passed separately as the request handler.
        clientBuilder
            .WithDefaultHeaders(headerBuilder =>
                headerBuilder
                    .CacheControl("no-cache")
                    .AcceptEncoding("br", "gzip")
                    .AcceptContent("*/*"))
            .WithPipelineHandler(new UserAgentAttributesHandler(userAttributesProvider))
            .WithPipelineHandler(JwtAuthenticationHandler.WithTokenAsyncFrom(jwtTokenProvider))
            .WithPipelineHandler(new RetryRequestHandler(retryPolicy))
            .WithPipelineHandler(new RequestResponseLoggingHandler(clientLogger))
            .WithRequestHandler(requestHandler);
    }
}
