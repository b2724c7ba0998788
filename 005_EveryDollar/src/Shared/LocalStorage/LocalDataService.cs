/*
 * Stores objects as JSON text in an ILocalStorage under a string key and reads them back as a
 * requested type. Save and load errors are logged, not thrown, so a failed save is silent and a
 * failed load just returns false. Contains, Delete and ClearAllKeys pass straight through to the
 * storage.
 */
using System;
using System.Threading.Tasks;
using EveryDollar.Common;
using Newtonsoft.Json;
using Lorrivik.Logging.Loggers.Mobile;

namespace EveryDollar.Shared.LocalStorage;

public class LocalDataService : ILocalDataService
{
  private readonly ILocalStorage storage;

  public LocalDataService (ILocalStorage storage)
  {
    this.storage = storage ?? throw new ArgumentNullException (nameof (storage));
  }

  public async Task SaveAsync (string key, object objectToSave)
  {
    try
    {
      string data = JsonConvert.SerializeObject (objectToSave);
      await storage.Save (key, data);
    }
    catch (Exception ex)
    {
      ex.LogException ();
    }
  }

  public bool Contains (string key) => storage.ContainsKey (key);

  public void Delete (string key) => storage.Delete (key);

  public bool TryLoad<T> (string key, out T value)
  {
    value = default;
    // An absent key returns false before any load or deserialization, leaving value at its
    // default.
    if (storage.ContainsKey (key) is false)
    {
      return false;
    }
    try
    {
      string data = storage.Load (key);
      value = JsonConvert.DeserializeObject<T> (data);
      return true;
    }
    catch (Exception ex)
    {
      ex.LogException ();
      // Malformed or type-mismatched JSON lands here, and value keeps its default.
      return false;
    }
  }

  public void ClearAllKeys() => storage.ClearAllKeys();
}
