/*
 * Stores strings in MAUI SecureStorage on Android. When a store or read throws a
 * GeneralSecurityException, a warning naming the calling method is logged and the encrypted
 * preferences file is deleted. A store is then tried once more, while a read gives up and returns
 * null.
 */
using System.Runtime.CompilerServices;
using System.Security;
using Android.App;
using EveryDollar.Events;
using EveryDollar.Shared.SecureStorage;
using Java.Security;
using Lorrivik.Logging.Core;

namespace EveryDollar.LocalStorage;

public class MauiSecureStorage : ISecureStorage<string>
{
    private static void ClearEncryptedSharedPreferences([CallerMemberName] string caller = null)
    {
        new AndroidSecureStorageAccessError { Method = caller }.LogWarning(default(TraceId));
        // Deleting the whole file drops every stored key, not only the one that failed.
        Android.App.Application.Context.DeleteSharedPreferences("com.everydollar.android.microsoft.maui.essentials.preferences");
    }

    public async Task StoreAsync(string key, string value)
    {
        try
        {
            await Microsoft.Maui.Storage.SecureStorage.SetAsync(key, value).ConfigureAwait(false);
        }
        catch (GeneralSecurityException)
        {
            ClearEncryptedSharedPreferences();
            await Microsoft.Maui.Storage.SecureStorage.SetAsync(key, value).ConfigureAwait(false);
        }
    }

    public Task DeleteAsync(string key)
    {
        Microsoft.Maui.Storage.SecureStorage.Remove(key);

        return Task.CompletedTask;
    }

    public async Task<string> RetrieveAsync(string key)
    {
        try
        {
            return await Microsoft.Maui.Storage.SecureStorage.GetAsync(key).ConfigureAwait(false);
        }
        catch (GeneralSecurityException)
        {
            ClearEncryptedSharedPreferences();
            // Callers get the same null here as for a key that was never stored.
            return null;
        }
    }
}
