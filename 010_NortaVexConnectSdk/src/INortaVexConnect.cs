/*
 * Starts a flow for a provider URI and completes with its ConnectResult.
 */
using Android.Content;

namespace NortaVex.Connect.Sdk;

public interface INortaVexConnect
{
    Task<ConnectResult> LaunchConnectAsync(string providerUri);
}
