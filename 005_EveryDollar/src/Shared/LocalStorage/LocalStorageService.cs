/*
 * Implements ILocalStorage over MAUI Preferences, keeping each value as a string. Exceptions from
 * save, delete and clear are swallowed, and the Task-returning members finish synchronously.
 */
using System;
using System.Threading.Tasks;
using Microsoft.Maui.Storage;

namespace EveryDollar.Shared.LocalStorage;

internal class LocalStorageService : ILocalStorage
{
  public bool ContainsKey (string key)
  {
    // A null or empty key reports absent without reaching Preferences, so TryLoad returns false
    // for it.
    if (string.IsNullOrEmpty (key) is true)
    {
      return false;
    }
    return Preferences.ContainsKey (key);
  }

  Task ILocalStorage.Delete (string key)
  {
    try
    {
      // Removes the entry, so ContainsKey returns false
      // for this key afterwards.
      Preferences.Remove (key);
    }
    catch (Exception ex)
    {
      System.Console.WriteLine (ex);
    }
    return Task.CompletedTask;
  }

  string ILocalStorage.Load (string key)
  {
    try
    {
      // A missing key yields an empty string rather than null.
      return Preferences.Get (key, string.Empty);
    }
    catch (System.Collections.Generic.KeyNotFoundException)
    {
      return string.Empty;
    }
  }

  Task ILocalStorage.Save (string key, string serializedObject)
  {
    try
    {
      Preferences.Set (key, serializedObject);
    }
    catch
    {
    }
    return Task.CompletedTask;
  }

  public void ClearAllKeys()
  {
    try
    {
      Preferences.Clear();
    }
    catch
    {
    }
  }
}
