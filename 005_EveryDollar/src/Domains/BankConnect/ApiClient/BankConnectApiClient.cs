/*
 * Wraps the bank-connection HTTP API behind typed async calls. Each method builds one request with
 * HttpRequestBuilder, setting the verb, the relative path, any query parameters or JSON body, and
 * the caller's correlation vector. It sends the request through SendAsync with the caller's
 * cancellation token and converts the response into a BffClientResult. Methods that return data
 * deserialize the body into the Contracts types, while pull, refresh and deregister return an
 * untyped result. The methods keep no state of their own, so callers may invoke them in any order.
 */
using System;
using System.Collections.Generic;
using EveryDollar.Domains.BankConnect.ApiClient.Contracts;
using EveryDollar.Shared.BffClient;
using Newtonsoft.Json;

namespace EveryDollar.Domains.BankConnect.ApiClient;

using Contracts;
using EveryDollar.Common;
using Microsoft.CorrelationVector;
using Lorrivik.Common.ApiClient.Core;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

public class BankConnectApiClient : BffClientBase, IBankConnectApiClient
{
    /// <summary>
    /// Sends a POST to the pull endpoint with no body. The untyped ToResult is used, so the caller
    /// gets an outcome but no payload.
    /// </summary>
    public async Task<BffClientResult> PullConnectedAccountsAsync(CorrelationVector cv, CancellationToken cancellationToken)
    {
        var httpRequestMessage = HttpRequestBuilder
            .BuildPostRequest()
            .WithUri($"/api/accounts/pull")
            .WithCorrelationVector(cv)
            .Build();


        // With ConfigureAwait(false), the continuation does not need to resume on the captured
        // synchronization context. Every method in this class does the same.
        var httpResponseMessage = await SendAsync(httpRequestMessage, cancellationToken).ConfigureAwait(false);
      
        return httpResponseMessage.ToResult();

    }

    /// <summary>
    /// Sends a GET for the user's connections and reads them as a list of RegistrationContract.
    /// Each entry carries its own list of AccountContract.
    /// </summary>
    public async Task<BffClientResult<List<RegistrationContract>>> GetConnectedAccountsAsync(CorrelationVector cv, CancellationToken cancellationToken)
    {
        var httpRequestMessage = HttpRequestBuilder
            .BuildGetRequest()
            .WithUri($"/api/accounts")
            .WithCorrelationVector(cv)
            .Build();

        var httpResponseMessage = await SendAsync(httpRequestMessage, cancellationToken).ConfigureAwait(false);
        
        // The cancellation token is also passed on to reading and deserializing the response.
        return await httpResponseMessage.ToResultAsync<List<RegistrationContract>>(cancellationToken).ConfigureAwait(false);
    }

    /// <summary>
    /// Sends the whole contract as the JSON body of a PATCH, to a path built from its Id. A null Id
    /// interpolates as empty, which gives the path "/api/accounts/". The response body is read back
    /// as an AccountContract.
    /// </summary>
    public async Task<BffClientResult<AccountContract>> PatchAccountAsync(AccountContract accountContract, CorrelationVector cv, CancellationToken cancellationToken)
    {
        HttpRequestMessage httpRequestMessage = HttpRequestBuilder
            .BuildPatchRequest()
            .WithUri($"/api/accounts/{accountContract.Id}")
            .WithHeader("Content-Type", "application/json")
            .WithJsonContent(accountContract)
            .WithCorrelationVector(cv)
            .Build();


        var httpResponseMessage = await SendAsync(httpRequestMessage, cancellationToken).ConfigureAwait(false);

        return await httpResponseMessage.ToResultAsync<AccountContract>(cancellationToken).ConfigureAwait(false);
    }

    /// <summary>
    /// Works like PullConnectedAccountsAsync, a bodyless POST returning an untyped result, but
    /// against the refresh endpoint.
    /// </summary>
    public async Task<BffClientResult> RefreshUserAccountsAsync(CorrelationVector cv, CancellationToken cancellationToken)
    {
        var httpRequestMessage = HttpRequestBuilder
            .BuildPostRequest()
            .WithUri($"/api/accounts/refresh")
            .WithCorrelationVector(cv)
            .Build();


        var httpResponseMessage = await SendAsync(httpRequestMessage, cancellationToken).ConfigureAwait(false);

        return httpResponseMessage.ToResult();

    }

    /// <summary>
    /// Requests a connect link for one institution, with redirectUrl sent as the "redirectUrl"
    /// query parameter. The link comes back in InstitutionLinkContract.LinkUrl.
    /// </summary>
    public async Task<BffClientResult<InstitutionLinkContract>> GetInstitutionConnectUrlAsync(long institutionId, string redirectUrl, CorrelationVector cv, CancellationToken cancellationToken)
    {
        var httpRequestMessage = HttpRequestBuilder
            .BuildGetRequest()
            .WithUri($"/api/institutions/{institutionId}/connect-url")
            .WithParameter("redirectUrl", redirectUrl)
            .WithCorrelationVector(cv)
            .Build();

        var httpResponseMessage = await SendAsync(httpRequestMessage, cancellationToken).ConfigureAwait(false);
        
        return await httpResponseMessage.ToResultAsync<InstitutionLinkContract>(cancellationToken).ConfigureAwait(false);
    }
    
    /// <summary>
    /// Searches institutions by name. The "includeDegraded" parameter is always sent as "true", so
    /// each returned InstitutionContract's Status is left for the caller to check.
    /// </summary>
    public async Task<BffClientResult<List<InstitutionContract>>> SearchInstitutionsAsync(string searchTerm, CorrelationVector cv, CancellationToken cancellationToken)
    {

        var httpRequestMessage = HttpRequestBuilder
            .BuildGetRequest()
            .WithUri($"/api/institutions")
            .WithCorrelationVector(cv)
            .WithParameter("name", searchTerm)
            .WithParameter("includeDegraded", "true")
            .Build();

        var httpResponseMessage = await SendAsync(httpRequestMessage, cancellationToken).ConfigureAwait(false);

        return await httpResponseMessage.ToResultAsync<List<InstitutionContract>>(cancellationToken).ConfigureAwait(false);

    }

    /// <summary>
    /// Has the same shape as GetInstitutionConnectUrlAsync but targets the fix-url path for the
    /// institution.
    /// </summary>
    public async Task<BffClientResult<InstitutionLinkContract>> GetInstitutionReConnectUrlAsync(long institutionId, string redirectUrl, CorrelationVector cv, CancellationToken cancellationToken)
    {
        var httpRequestMessage = HttpRequestBuilder
            .BuildGetRequest()
            .WithUri($"/api/institutions/{institutionId}/fix-url")
            .WithParameter("redirectUrl", redirectUrl)
            .WithCorrelationVector(cv)
            .Build();

        var httpResponseMessage = await SendAsync(httpRequestMessage, cancellationToken).ConfigureAwait(false);
        
        return await httpResponseMessage.ToResultAsync<InstitutionLinkContract>(cancellationToken).ConfigureAwait(false);
        
    }
    

      /// <summary>
      /// Sends a DELETE to the institution's path. As with the other bodyless calls, only an
      /// untyped result is returned.
      /// </summary>
      public async Task<BffClientResult> DeregisterInstitutionAsync(long institutionId, CorrelationVector cv, CancellationToken cancellationToken)
    {
        var httpRequestMessage = HttpRequestBuilder
            .BuildDeleteRequest()  
            .WithUri($"/api/institutions/{institutionId}")
            .WithCorrelationVector(cv)
            .Build();


        var httpResponseMessage = await SendAsync(httpRequestMessage, cancellationToken).ConfigureAwait(false);

        return httpResponseMessage.ToResult();
    }

    /// <summary>
    /// Passes all six dependencies straight to BffClientBase; this class declares no fields of its
    /// own.
    /// </summary>
    public BankConnectApiClient(
        BffClientConfig config,
        IRetryPolicy retryPolicy,
        IApiClientLogger clientLogger,
        IAuthService authService,
        IUserAgentAttributesProvider attributesProvider,
        HttpMessageHandler requestHandler) : base(config, retryPolicy, clientLogger, authService, attributesProvider, requestHandler) { }
    
}
