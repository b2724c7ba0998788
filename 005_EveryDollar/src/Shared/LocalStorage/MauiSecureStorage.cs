using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Threading.Tasks;
using EveryDollar.Events;
using EveryDollar.Shared.Authentication;
using Java.Security;
using Microsoft.Maui.Storage;
using Lorrivik.Logging.Core;
using static Android.App.Application;

namespace EveryDollar.Shared.LocalStorage;

/// <summary>
///   Wraps MAUI's SecureStorage since it has dependencies that the NuGet version doesn't have.
/// </summary>
public class MauiSecureStorage : ISecureStorage<AuthData>
{
  /// <summary>
  ///   Android can throw 'GeneralSecurityException' when unable to access its stored keys.
  ///   If this happens, log a warning and delete the MAUI Essentials shared preferences file
  ///   "com.everydollar.android.microsoft.maui.essentials.preferences".
  /// </summary>
  private static void ClearEncryptedSharedPreferences ([CallerMemberName] string caller = null)
  {
    // Caller is filled in by CallerMemberName, so the warning records which storage method hit the
    // key error.
    new Events.AndroidSecureStorageAccessError
    {
      Method = caller
    }.LogWarning (default (TraceId));
    // This deletes the whole preferences file, so every secure entry is lost, not only the key
    // being accessed.
    Context.DeleteSharedPreferences ("com.everydollar.android.microsoft.maui.essentials.preferences");
  }

  public async Task StoreAsync (string key, AuthData value)
  {
    try
    {
      string serialized = JsonSerializer.Serialize (value, AuthDataSerializerContext.Default.AuthData);
      await Microsoft.Maui.Storage.SecureStorage.SetAsync (key, serialized).ConfigureAwait (false);
    }
    catch (GeneralSecurityException)
    {
      // Retries once after clearing. A second GeneralSecurityException is not caught and reaches
      // the caller.
      ClearEncryptedSharedPreferences ();
      string serialized = JsonSerializer.Serialize (value, AuthDataSerializerContext.Default.AuthData);
      await Microsoft.Maui.Storage.SecureStorage.SetAsync (key, serialized).ConfigureAwait (false);
    }
  }

  public Task DeleteAsync (string key)
  {
    Microsoft.Maui.Storage.SecureStorage.Remove (key);
    return Task.CompletedTask;
  }

  public async Task<AuthData> RetrieveAsync (string key)
  {
    try
    {
      string rawData = await Microsoft.Maui.Storage.SecureStorage.GetAsync (key).ConfigureAwait (false);
      // A missing key gives null without attempting to deserialize.
      return rawData is null
        ? null
        : JsonSerializer.Deserialize (rawData, AuthDataSerializerContext.Default.AuthData);
    }
    catch (GeneralSecurityException)
    {
      // Returns null after clearing, the same result as a missing key, so the user is treated as
      // signed out.
      ClearEncryptedSharedPreferences ();
      return null;
    }
  }
}
