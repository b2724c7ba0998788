/*
 * Reports the user's platform presence with a PUT to the "presence" route under the base address.
 * The body is a UserPresenceRequest built from the given platform type and a fixed application id.
 * It goes through the inherited SendAsync, which returns nothing to the caller.
 */
using EveryDollar.Clients.Bases;
using EveryDollar.Common;
using Newtonsoft.Json;
using Lorrivik.Common.ApiClient.Core;
using System.Net.Http.Headers;

namespace EveryDollar.Clients.User;
public class LorrivikPlusUserProfileHttpClient : HttpClientBase, ILorrivikPlusUserProfileHttpClient
{
    public LorrivikPlusUserProfileHttpClient(Uri baseUrl,
                                           IRetryPolicy retryPolicy,
                                           IApiClientLogger clientLogger,
                                           Func<Task<string>> jwtProvider,
                                           IUserAgentAttributesProvider attributesProvider,
                                           HttpMessageHandler requestHandler)
        : base(baseUrl, retryPolicy, clientLogger, jwtProvider, attributesProvider, requestHandler) { }

    public async Task UpdateUserPresence(UserPlatformType userPlatformType)
    {
        var userPresenceRequest = new UserPresenceRequest
        {
            ApplicationId = Guid.Parse("00000000-0000-0000-0000-000000000000"),
            Platform = userPlatformType,
        };
        // Unlike the survey and insights clients, this request is built with a null correlation
        // vector.
        var requestMessage = HttpRequestBuilder.BuildPutRequest()
                                               .WithCorrelationVector(null)
                                               .WithJsonContent(userPresenceRequest)
                                               .WithHeader("Accept", "*/*")
                                               .WithUri("presence")
                                               .Build();

        // The send is awaited only for completion or failure, and no response body is read.
        await SendAsync(requestMessage);
    }
}
