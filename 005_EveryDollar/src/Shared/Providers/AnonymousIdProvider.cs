/*
 * Keeps one anonymous identifier per install in preferences storage, loading it once at
 * construction and creating and persisting a new GUID string when none is stored. Reads come from
 * the cached field, so storage is touched only when an id is created.
 */
using Microsoft.Maui.Storage;

namespace EveryDollar.Shared.Providers;

public class AnonymousIdProvider : IAnonymousIdProvider
{
    #region values

    private const string AnonymousIdKey = "lorrivik_anonymous_id";

    /// <summary>
    /// Shared instance built with the platform's default preferences; the DI registration hands out
    /// this same object.
    /// </summary>
    public static IAnonymousIdProvider Instance { get; } = new AnonymousIdProvider();


    #endregion

    #region state

    private readonly IPreferences preferences;
    private string cachedId;

    #endregion

    #region public api

    public string GetAnonymousId()
    {
        return cachedId;
    }

    public void ClearAnonymousId()
    {
        // Clearing replaces the id with a fresh GUID rather than leaving it empty.
        CreateAnonymousId();
    }

    #endregion

    #region internal api

    public AnonymousIdProvider()
        : this(Preferences.Default) { }

    internal AnonymousIdProvider(IPreferences preferences)
    {
        this.preferences = preferences;

        cachedId = preferences.Get(AnonymousIdKey, string.Empty);
        if (string.IsNullOrEmpty(cachedId))
            CreateAnonymousId();
    }

    #endregion

    #region utilities

    private void CreateAnonymousId()
    {
        cachedId = Guid.NewGuid().ToString();
        preferences.Set(AnonymousIdKey, cachedId);
    }

    #endregion
}
