using Android.Runtime;
using Com.Nortavex.Openbanking.Connect;
using Microsoft.Maui.ApplicationModel;
using Org.Json;

namespace NortaVex.Connect.Sdk;

public class NortaVexConnect : Java.Lang.Object, INortaVexConnect, IEventHandler
{
    private TaskCompletionSource<ConnectResult> taskCompletionSource= new TaskCompletionSource<ConnectResult>();

    public void OnCancel(JSONObject? p0)
    {
        // SetResult throws if the task already completed, so only the first terminal callback
        // counts.
        taskCompletionSource.SetResult(new ConnectResult { Status = ConnectionStatus.Cancelled });
    }

    public void OnDone(JSONObject? p0)
    {
        taskCompletionSource.SetResult(new ConnectResult{ Status = ConnectionStatus.Success});
    }

    public void OnError(JSONObject? p0)
    {
        // There is an error message and an error code in the JSONObject.
        taskCompletionSource.SetResult(new ConnectResult
        {
            Status = ConnectionStatus.Error,
            ErrorCode = p0 != null && p0.Has("code") ? p0.GetInt("code") : 1,
            Message = p0 != null && p0.Has("message") ? p0.GetString("message")! : "Unknown error"
        });
    }

    public void OnLoad()
    {
    }

    public void OnRoute(JSONObject? p0)
    {
    }

    public void OnUser(JSONObject? p0)
    {
    }

    public Task<ConnectResult> LaunchConnectAsync(string providerUri)
    {
        // Each launch gets a fresh source, because a completed one cannot be set again; a callback
        // from an earlier flow would then complete the new one.
        taskCompletionSource = new TaskCompletionSource<ConnectResult>();
        
#if ANDROID
        // Requires a current Android activity; the null-forgiving operator hides a null here.
        Com.Nortavex.Openbanking.Connect.Connect.Start(Platform.CurrentActivity!, providerUri, this);
#else
        Com.Nortavex.Openbanking.Connect.Connect.Start(null!, providerUri, this);
#endif

        return taskCompletionSource.Task;
    }
}
