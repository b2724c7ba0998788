/*
 * Backs a network error screen that lets the user retry a connection check. Each retry asks the
 * outage status client for a response and, when a non-empty one arrives, runs the close callback
 * set by the owner. A retry counter kept across calls switches the header, body and button text to
 * the out-of-tries wording once it reaches the limit, and the next retry after that calls the
 * session utility's sign-out method. The page type chooses between the authenticated and
 * unauthenticated wording.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using EveryDollar.Clients.Outage;
using EveryDollar.Shared.Utilities;
using System.Diagnostics.CodeAnalysis;

namespace EveryDollar.Shared.ErrorHandling;
public partial class NetworkErrorViewModel : ObservableObject
{
    private readonly IOutageStatusHttpClient _outageStatusHttpClient;
    private readonly ISessionManagementUtility _sessionManagementUtility;
    /// <summary>
    /// This limit is checked against retryCount both before and after each attempt.
    /// </summary>
    private const int MaxRetries = 3;

    private const string DefaultHeaderText = "No Internet Connection";
    private const string AuthenticatedNoTriesHeaderText = "Bummer! We’ll need you to login again.";
    private const string UnauthenticatedNoTriesHeaderText = "Bummer! Looks like you're still not connected.";

    private const string DefaultBodyText = "Uh-oh, looks like your phone isn’t connected. Please check your internet connection, then try again.";
    private const string AuthenticatedNoTriesBodyText = "Looks like your internet connection still isn’t working. We’ll sign you out, then have you log in again.";
    private const string UnauthenticatedNoTriesBodyText = "Keep checking your internet connection, or try again later.";

    private const string DefaultRetryButtonText = "Retry";
    private const string NoTriesRetryButtonText = "OK";

    private const string AuthenticatedSubText = "(If you can’t connect after a few tries, we may need you to log back in again.)";
    private const string UnauthenticatedSubText = "(If you can’t connect after a few tries, you may have to try again later.)";

    private int retryCount;
    private string retryButtonText;
    private string headerText;

    private string bodyText;
    private string bodySubText;
    private NetworkErrorPageType networkErrorPageType;
    private bool showBodySubText;

    public NetworkErrorViewModel(IOutageStatusHttpClient outageStatusHttpClient,
        ISessionManagementUtility sessionManagementUtility)
    {
        _outageStatusHttpClient = outageStatusHttpClient;
        _sessionManagementUtility = sessionManagementUtility;
        retryButtonText = DefaultRetryButtonText;
        headerText = DefaultHeaderText;
        bodyText = DefaultBodyText;
        // The screen starts with the authenticated subtext until NetworkErrorPageType is set.
        bodySubText = AuthenticatedSubText;
        showBodySubText = true;
    }

    public NetworkErrorPageType NetworkErrorPageType
    {
        get => networkErrorPageType;
        set
        {
            // Only Authenticated and Unauthenticated are accepted; any other value throws before
            // either the subtext or the stored type changes.
            var bodySubTextValue = value switch
            {
                NetworkErrorPageType.Authenticated => AuthenticatedSubText,
                NetworkErrorPageType.Unauthenticated => UnauthenticatedSubText,
                _ => throw new ArgumentOutOfRangeException(nameof(value), value.ToString()),
            };

            BodySubText = bodySubTextValue;
            // The backing field is set without change notification, unlike BodySubText, which
            // raises PropertyChanged through SetProperty.
            networkErrorPageType = value;
        }
    }

    /// <summary>
    /// The owner sets this callback; when it is null, closing the page does nothing.
    /// </summary>
    public Func<Task>? CloseActionAsync { get; set; }

    public string RetryButtonText
    {
        get => retryButtonText;
        set => SetProperty(ref retryButtonText, value, nameof(RetryButtonText));
    }

    public string HeaderText
    {
        get => headerText;
        set => SetProperty(ref headerText, value, nameof(HeaderText));
    }

    public string BodyText
    {
        get => bodyText;
        set => SetProperty(ref bodyText, value, nameof(BodyText));
    }

    public string BodySubText
    {
        get => bodySubText;
        set => SetProperty(ref bodySubText, value, nameof(BodySubText));
    }

    public bool ShowBodySubText
    {
        get => showBodySubText;
        set => SetProperty(ref showBodySubText, value, nameof(ShowBodySubText));
    }

    /// <summary>
    /// RelayCommand generates a bindable RetryCommand that runs this method.
    /// </summary>
    [RelayCommand()]
    internal async Task RetryAsync()
    {
        // After three counted attempts, a further tap first calls the sign-out helper with the
        // method name and retry count as its reason, then still runs the status check below.
        if (retryCount >= MaxRetries)
        {
            await _sessionManagementUtility.SignOutAndGoToStartAsync($"{nameof(NetworkErrorViewModel)}.{nameof(RetryAsync)}", $"Retried {MaxRetries} times");
        }

        try
        {
            var response = await _outageStatusHttpClient.GetOutageStatusAsync();
            // Only a non-empty response closes the page; an empty or null response leaves it open.
            if (!string.IsNullOrEmpty(response))
            {
                await CloseNetworkPageAsync();
            }
        }
        catch (Exception)
        {
            // Do Nothing
        }
        finally
        {
            // The count rises whether the request succeeds, returns empty or throws, so the third
            // attempt of any kind switches to the out-of-tries text: taps one and two leave the
            // count at 1 and 2, and tap three makes it 3.
            retryCount++;
        }

        if (retryCount >= MaxRetries)
        {
            ShowBodySubText = false;
            RetryButtonText = NoTriesRetryButtonText;
            // Any page type other than Unauthenticated falls back to the authenticated wording
            // here.
            HeaderText = NetworkErrorPageType switch
            {
                NetworkErrorPageType.Authenticated => AuthenticatedNoTriesHeaderText,
                NetworkErrorPageType.Unauthenticated => UnauthenticatedNoTriesHeaderText,
                _ => AuthenticatedNoTriesHeaderText
            };

            BodyText = NetworkErrorPageType switch
            {
                NetworkErrorPageType.Authenticated => AuthenticatedNoTriesBodyText,
                NetworkErrorPageType.Unauthenticated => UnauthenticatedNoTriesBodyText,
                _ => AuthenticatedNoTriesBodyText
            };
        }
    }

    private Task CloseNetworkPageAsync()
    {
        // A missing callback yields a completed task, so the await in RetryAsync finishes at once.
        return CloseActionAsync?.Invoke() ?? Task.CompletedTask;
    }
}
