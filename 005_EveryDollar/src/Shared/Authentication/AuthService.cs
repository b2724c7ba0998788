/*
 * Keeps the signed-in user's tokens in memory, backed by secure storage under a single key, and
 * keeps them current. AuthenticateAsync restores tokens from memory or storage, deletes them when
 * the ID token's issuer does not contain the configured Auth0 domain, and refreshes them within an
 * hour of ID token expiry. LoginAsync and CreateAccountAsync run the client's interactive flows
 * and persist the result through CompleteAuthenticationAsync. GetIdToken returns the cached token
 * at once and, within five minutes of expiry, starts a background refresh; if that refresh fails
 * because the refresh token expired, the next call reports it. The authData and RefreshTask fields
 * are assigned under stateLock, and clearGeneration lets a refresh that finishes after a clear
 * discard its result.
 */
using EveryDollar.Common;
using EveryDollar.Common.Auth;
using EveryDollar.Common.Exceptions;
using EveryDollar.Configuration;
using EveryDollar.Shared.Authentication.Events;
using EveryDollar.Shared.Authentication.Exceptions;
using EveryDollar.Shared.LocalStorage;
using EveryDollar.Shared.Providers;
using Lorrivik.Logging.Core;
using System;
using System.Threading.Tasks;

namespace EveryDollar.Shared.Authentication;

public class AuthService : IAuthService
{
    /// <summary>
    /// The single storage key for the persisted AuthData; CompleteAuthenticationAsync and
    /// UpdateAuthDataAsync write it and ClearAuthDataAsync deletes it.
    /// </summary>
    public const string StorageKey = "auth_tokens";

    private readonly IEveryDollarOpenIdClient everyDollarOpenIdClient;
    private readonly ISecureStorage<AuthData> authDataStorage;
    private readonly IAnonymousIdProvider anonymousIdProvider;
    private readonly EnvironmentSettings environmentSettings;
    private readonly object stateLock = new();
    /// <summary>
    /// Null means signed out; IsAuthenticated and GetFreshAuthData test exactly this.
    /// </summary>
    private AuthData authData;
    /// <summary>
    /// Bumped on every clear; RefreshAsync compares a snapshot taken before its network call to
    /// detect a clear made while it waited.
    /// </summary>
    private int clearGeneration;

    /// <summary>
    /// Starts completed so the first near-expiry call to GetFreshAuthData can launch a refresh; it
    /// is only replaced under stateLock.
    /// </summary>
    internal Task RefreshTask = Task.CompletedTask;

    public AuthService(
        IEveryDollarOpenIdClient everyDollarOpenIdClient,
        ISecureStorage<AuthData> authDataStorage,
        IAnonymousIdProvider anonymousIdProvider,
        EnvironmentSettings environmentSettings)
    {
        this.everyDollarOpenIdClient = everyDollarOpenIdClient;
        this.anonymousIdProvider = anonymousIdProvider;
        this.authDataStorage = authDataStorage;
        this.environmentSettings = environmentSettings;
    }

    public bool IsAuthenticated
    {
        get
        {
            lock (stateLock)
            {
                return authData != null;
            }
        }
    }

    /// <summary>
    /// Returns false when no tokens are found or the issuer does not match. Example: if the ID
    /// token expires at 12:00 and it is 11:30, the one-hour window began at 11:00, so tokens are
    /// refreshed before returning true, and a refresh failure propagates.
    /// </summary>
    public async Task<bool> AuthenticateAsync()
    {
        AuthData cachedAuthData;

        lock (stateLock)
        {
            cachedAuthData = authData;
        }

        if (cachedAuthData == null)
        {
            cachedAuthData = await authDataStorage.RetrieveAsync(StorageKey).ConfigureAwait(false);
        }

        if (cachedAuthData == null)
        {
            return false;
        }
        
        // Checked before the expiry test so tokens from another environment are deleted rather
        // than refreshed.
        var idTokenMatchesEnvironment = DoesIdTokenMatchEnvironment(cachedAuthData);

        if (!idTokenMatchesEnvironment)
        {
            await ClearAuthDataAsync();
            return false;
        }

        if (IsIdTokenInExpirationWindow(cachedAuthData, TimeSpan.FromHours(1)))
        {
            // RefreshAsync stores the new tokens itself, so cachedAuthData is not assigned to the
            // field on this path.
            await RefreshAsync(cachedAuthData).ConfigureAwait(false);
            return true;
        }

        lock (stateLock)
        {
            authData = cachedAuthData;
        }

        return true;
    }

    /// <summary>
    /// User cancellation returns false, DependencyErrorException passes through unchanged, and any
    /// other failure is wrapped in AuthLoginException with the original as inner exception.
    /// </summary>
    public async Task<bool> LoginAsync()
    {
        EveryDollarAuthenticationResult authenticationResult;

        try
        {
            authenticationResult = await everyDollarOpenIdClient.LoginAsync().ConfigureAwait(false);
        }
        catch (UserCancelledLoginException)
        {
            return false;
        }
        catch (DependencyErrorException)
        {
            throw;
        }
        catch (Exception e)
        {
            throw new AuthLoginException(e.Message, e);
        }

        await CompleteAuthenticationAsync(authenticationResult).ConfigureAwait(false);

        return true;
    }

    /// <summary>
    /// Follows the same exception mapping as LoginAsync, wrapping other failures in
    /// AuthCreateAccountException.
    /// </summary>
    public async Task<bool> CreateAccountAsync()
    {
        EveryDollarAuthenticationResult authenticationResult;

        try
        {
            authenticationResult = await everyDollarOpenIdClient.CreateAccountAsync().ConfigureAwait(false);
        }
        catch (UserCancelledLoginException)
        {
            return false;
        }
        catch (DependencyErrorException)
        {
            throw;
        }
        catch (Exception e)
        {
            throw new AuthCreateAccountException(e.Message, e);
        }

        await CompleteAuthenticationAsync(authenticationResult).ConfigureAwait(false);

        return true;
    }

    /// <summary>
    /// Local clearing and the client's logout run concurrently; WhenAll waits for both and rethrows
    /// if either fails.
    /// </summary>
    public async Task LogoutAsync()
    {
        var clearTask = ClearAuthDataAsync();
        var logoutTask = everyDollarOpenIdClient.LogoutAsync();

        await Task.WhenAll(clearTask, logoutTask).ConfigureAwait(false);
    }

    /// <summary>
    /// Can throw NotAuthenticatedException, or a RefreshTokenExpiredException left by an earlier
    /// background refresh; a near-expiry token is still returned while its refresh runs.
    /// </summary>
    public string GetIdToken()
    {
        var cachedAuthData = GetFreshAuthData();

        return cachedAuthData.IdToken;
    }

    /// <summary>
    /// A null record counts as inside the window. Example: with expiry at 12:00 and a five-minute
    /// window, this is true from 11:55 on.
    /// </summary>
    internal static bool IsIdTokenInExpirationWindow(AuthData authData, TimeSpan refreshWindow)
    {
        if (authData == null)
        {
            return true;
        }

        var expirationTime = authData.IdTokenExpiresAt.Subtract(refreshWindow);
        return DateTimeOffset.UtcNow > expirationTime;
    }

    private bool DoesIdTokenMatchEnvironment(AuthData authData)
    {
        return authData.IdTokenIssuer.Contains(environmentSettings.Auth0Domain);
    }

    internal async Task RefreshAsync(AuthData cachedAuthData)
    {
        var refreshToken = cachedAuthData.RefreshToken;
        int generation;

        lock (stateLock)
        {
            generation = clearGeneration;
        }

        if (string.IsNullOrEmpty(refreshToken))
        {
            throw new AuthRefreshException("refresh token is not present");
        }

        EveryDollarAuthenticationResult refreshResult;
        try
        {
            refreshResult = await everyDollarOpenIdClient.RefreshAsync(refreshToken).ConfigureAwait(false);
        }
        catch (NetworkErrorException)
        {
            throw;
        }
        catch (DependencyErrorException)
        {
            throw;
        }
        catch (RefreshTokenExpiredException)
        {
            // Example: if the ID token expired 20 days ago, 20 > 14 selects the "not logged in"
            // reason; tokens are then cleared before the exception is rethrown.
            var timeSinceTokenExpired = DateTimeOffset.UtcNow.Subtract(cachedAuthData.IdTokenExpiresAt);
            new RefreshTokenExpiredReason { DaysSinceTokenExpired = timeSinceTokenExpired.TotalDays, InferredReason = timeSinceTokenExpired.TotalDays > 14 ? "User has not logged in for more than 14 days" : "Refresh Token expried" }.LogInformational();
            await ClearAuthDataAsync().ConfigureAwait(false);
            throw;
        }
        catch (Exception e)
        {
            throw new AuthRefreshException(e.Message, e);
        }

        lock (stateLock)
        {
            // Tokens cleared while the refresh was in flight stay cleared.
            if (generation != clearGeneration)
            {
                return;
            }
        }

        // UserFinalizeException and DependencyErrorException pass through; other failures from
        // storing the new tokens become TokenExchangeException.
        try
        {
            await CompleteAuthenticationAsync(refreshResult);
        }
        catch (UserFinalizeException)
        {
            throw;
        }
        catch (DependencyErrorException)
        {
            throw;
        }
        catch (Exception e)
        {
            throw new TokenExchangeException(e.Message, e);
        }
    }

    /// <summary>
    /// The AuthData constructor throws ArgumentNullException on any blank token before anything is
    /// stored; storage is written before memory, so a failed store leaves the in-memory tokens
    /// unchanged.
    /// </summary>
    internal async Task CompleteAuthenticationAsync(EveryDollarAuthenticationResult authenticationResult)
    {
        var newAuthData = new AuthData(authenticationResult);

        await authDataStorage.StoreAsync(StorageKey, newAuthData).ConfigureAwait(false);

        lock (stateLock)
        {
            authData = newAuthData;
        }
    }

    internal AuthData GetAuthData()
    {
        return authData;
    }

    /// <summary>
    /// Memory is cleared and the generation bumped synchronously, before the returned storage
    /// deletion completes.
    /// </summary>
    public Task ClearAuthDataAsync()
    {
        anonymousIdProvider.ClearAnonymousId();

        lock (stateLock)
        {
            authData = null;
            clearGeneration++;
        }

        return authDataStorage.DeleteAsync(StorageKey);
    }

    /// <summary>
    /// The mutator runs while stateLock is held and must return the replacement record; throws
    /// NotAuthenticatedException when signed out.
    /// </summary>
    internal Task UpdateAuthDataAsync(Func<AuthData, AuthData> mutator)
    {
        lock (stateLock)
        {
            if (authData == null)
            {
                throw new NotAuthenticatedException();
            }

            authData = mutator(authData);
        }

        return authDataStorage.StoreAsync(StorageKey, authData);
    }

    /// <summary>
    /// Reports a pending refresh-token expiry, returns the cached tokens, and starts a background
    /// refresh when they are within five minutes of expiry.
    /// </summary>
    private AuthData GetFreshAuthData()
    {
        AuthData cachedAuthData;

        lock (stateLock)
        {
            // A faulted refresh is reset so its failure is reported once; only an exception of
            // exactly RefreshTokenExpiredException is rethrown, and other faults are dropped.
            if (RefreshTask.IsFaulted)
            {
                var exception = RefreshTask.Exception?.InnerException;

                RefreshTask = Task.CompletedTask;

                if (exception?.GetType() == typeof(RefreshTokenExpiredException))
                {
                    throw exception;
                }
            }
            
            cachedAuthData = authData ?? throw new NotAuthenticatedException();
        }

        if (!IsIdTokenInExpirationWindow(cachedAuthData, TimeSpan.FromMinutes(5)))
        {
            return cachedAuthData;
        }

        lock (stateLock)
        {
            // Starting only when the previous refresh has finished prevents overlapping refreshes;
            // Task.Run keeps the caller from waiting on the network.
            if (RefreshTask.IsCompleted)
            {
                RefreshTask = Task.Run(() => RefreshAsync(cachedAuthData));
            }
        }

        return cachedAuthData;
    }
}
