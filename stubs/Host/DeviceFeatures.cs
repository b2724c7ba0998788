// Stand-ins for the MAUI Essentials device features that plain net10.0 leaves unimplemented
// (Preferences, SecureStorage, VersionTracking, FileSystem, DeviceInfo, DeviceDisplay, AppInfo, Connectivity,
// Browser, Launcher, Share, MainThread) and the notification permission, which the phone's user has
// given; the web sign-in is in WebSignIn.cs. Essentials' setters are
// internal, so they are called by name.
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace Host;

public static class DeviceFeatures
{
    public const string VersionString = "1.0";
    public const string BuildString = "1";

    public static void Install(string dataDirectory, IDispatcher dispatcher, TextWriter log)
    {
        var preferences = new PreferencesStandIn(Path.Combine(dataDirectory, "preferences.json"));
        var appInfo = new AppInfoStandIn();
        Set(typeof(Preferences), preferences);
        Set(typeof(SecureStorage), new SecureStorageStandIn(Path.Combine(dataDirectory, "secure-storage.json")));
        Set(typeof(AppInfo), appInfo);
        Set(typeof(VersionTracking), Activator.CreateInstance(
            typeof(VersionTracking).Assembly.GetType("Microsoft.Maui.ApplicationModel.VersionTrackingImplementation")!,
            BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, [preferences, appInfo], null)!);
        Set(typeof(FileSystem), new FileSystemStandIn(dataDirectory));
        Set(typeof(DeviceInfo), new DeviceInfoStandIn());
        Set(typeof(DeviceDisplay), new DeviceDisplayStandIn());
        Set(typeof(Connectivity), new ConnectivityStandIn());
        Set(typeof(Browser), new BrowserStandIn(log));
        Set(typeof(Launcher), new LauncherStandIn(log));
        Set(typeof(Share), new ShareStandIn(log));
        EveryDollar.Shared.Services.DeviceSettings.NotificationsAllowed = true;
        typeof(MainThread).GetMethod("SetCustomImplementation", BindingFlags.Static | BindingFlags.NonPublic)!
            .Invoke(null, [(Func<bool>)(() => !dispatcher.IsDispatchRequired), (Action<Action>)(action => dispatcher.Dispatch(action))]);
    }

    public static void Set(Type feature, object implementation) =>
        feature.GetMethods(BindingFlags.Static | BindingFlags.NonPublic)
            .Single(m => m.Name is "SetDefault" or "SetCurrent")
            .Invoke(null, [implementation]);
}

/// <summary>A JSON file of keys and values in the host's data folder: it outlives a restart, as a phone's storage does.</summary>
class FileStore(string path)
{
    readonly Dictionary<string, JsonNode> values = File.Exists(path)
        ? JsonSerializer.Deserialize<Dictionary<string, JsonNode>>(File.ReadAllText(path))!
        : [];

    public JsonNode Get(string key) { lock (values) return values.GetValueOrDefault(key)?.DeepClone(); }

    public bool Set(string key, JsonNode value)
    {
        lock (values)
        {
            var had = values.Remove(key);
            if (value is not null) values[key] = value;
            File.WriteAllText(path, JsonSerializer.Serialize(values));
            return had;
        }
    }

    public void Clear(string prefix)
    {
        lock (values)
        {
            foreach (var key in values.Keys.Where(k => k.StartsWith(prefix)).ToList()) values.Remove(key);
            File.WriteAllText(path, JsonSerializer.Serialize(values));
        }
    }
}

class PreferencesStandIn(string path) : IPreferences
{
    readonly FileStore store = new(path);
    static string Key(string key, string sharedName) => $"{sharedName}/{key}";
    public bool ContainsKey(string key, string sharedName = null) => store.Get(Key(key, sharedName)) is not null;
    public void Remove(string key, string sharedName = null) => store.Set(Key(key, sharedName), null);
    public void Clear(string sharedName = null) => store.Clear($"{sharedName}/");
    /// <summary>
    /// Any value that System.Text.Json can serialize is stored here. Essentials' Preferences throws
    /// NotSupportedException for types outside its fixed set.
    /// </summary>
    public void Set<T>(string key, T value, string sharedName = null) => store.Set(Key(key, sharedName), JsonSerializer.SerializeToNode(value));
    public T Get<T>(string key, T defaultValue, string sharedName = null) =>
        store.Get(Key(key, sharedName)) is { } node ? node.Deserialize<T>() : defaultValue;
}

class SecureStorageStandIn(string path) : ISecureStorage
{
    readonly FileStore store = new(path);
    public Task<string> GetAsync(string key) => Task.FromResult(store.Get(key)?.GetValue<string>());
    /// <summary>
    /// A null value removes the key here, because a null string converts to a null JsonNode.
    /// Essentials' SecureStorage.SetAsync throws ArgumentNullException for a null value.
    /// </summary>
    public Task SetAsync(string key, string value) { store.Set(key, value); return Task.CompletedTask; }
    public bool Remove(string key) => store.Set(key, null);
    public void RemoveAll() => store.Clear("");
}

/// <summary>The app's folders are in the host's data folder; its package files are those beside the host.</summary>
class FileSystemStandIn(string dataDirectory) : IFileSystem
{
    public string CacheDirectory => Directory.CreateDirectory(Path.Combine(dataDirectory, "cache")).FullName;
    public string AppDataDirectory => dataDirectory;
    public Task<Stream> OpenAppPackageFileAsync(string filename) => Task.FromResult<Stream>(File.OpenRead(Path.Combine(AppContext.BaseDirectory, filename)));
    public Task<bool> AppPackageFileExistsAsync(string filename) => Task.FromResult(File.Exists(Path.Combine(AppContext.BaseDirectory, filename)));
}

class AppInfoStandIn : IAppInfo
{
    public string PackageName => "com.everydollar.app";
    public string Name => "EveryDollar";
    public string VersionString => DeviceFeatures.VersionString;
    public Version Version => new(VersionString);
    public string BuildString => DeviceFeatures.BuildString;
    /// <summary>
    /// This does nothing, whereas Essentials opens the app's page in the system settings.
    /// </summary>
    public void ShowSettingsUI() { }
    public AppTheme RequestedTheme => AppTheme.Light;
    public AppPackagingModel PackagingModel => AppPackagingModel.Packaged;
    public LayoutDirection RequestedLayoutDirection => LayoutDirection.LeftToRight;
}

class DeviceInfoStandIn : IDeviceInfo
{
    public string Model => "Host";
    public string Manufacturer => "EveryDollar";
    public string Name => "host";
    public string VersionString => "14";
    public Version Version => new(14, 0);
    public DevicePlatform Platform => DevicePlatform.Android;
    public DeviceIdiom Idiom => DeviceIdiom.Phone;
    public DeviceType DeviceType => DeviceType.Virtual;
}

class DeviceDisplayStandIn : IDeviceDisplay
{
    public bool KeepScreenOn { get; set; }
    public DisplayInfo MainDisplayInfo => new(1080, 2400, 2.625, DisplayOrientation.Portrait, DisplayRotation.Rotation0);
    /// <summary>
    /// Handlers are dropped, so this event never fires. KeepScreenOn is only stored and has no
    /// effect.
    /// </summary>
    public event EventHandler<DisplayInfoChangedEventArgs> MainDisplayInfoChanged { add { } remove { } }
}

class ConnectivityStandIn : IConnectivity
{
    public IEnumerable<ConnectionProfile> ConnectionProfiles => [ConnectionProfile.WiFi];
    public NetworkAccess NetworkAccess => Traffic.Off ? NetworkAccess.None : NetworkAccess.Internet;
    /// <summary>
    /// Handlers are dropped, so no change is ever reported, unlike Essentials, which raises this
    /// event when the network changes.
    /// </summary>
    public event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged { add { } remove { } }
}

/// <summary>Opens nothing: says which page the phone's browser would show.</summary>
class BrowserStandIn(TextWriter log) : IBrowser
{
    public Task<bool> OpenAsync(Uri uri, BrowserLaunchOptions options)
    {
        log.WriteLine($"[browser] {uri}");
        return Task.FromResult(true);
    }
}

/// <summary>Opens nothing: says which app or page the phone would open.</summary>
class LauncherStandIn(TextWriter log) : ILauncher
{
    /// <summary>
    /// This always returns true, whereas Essentials returns false when no app on the device can
    /// open the URI.
    /// </summary>
    public Task<bool> CanOpenAsync(Uri uri) => Task.FromResult(true);
    public Task<bool> OpenAsync(Uri uri) => TryOpenAsync(uri);
    public Task<bool> OpenAsync(OpenFileRequest request) { log.WriteLine($"[launcher] {request.File?.FullPath}"); return Task.FromResult(true); }
    public Task<bool> TryOpenAsync(Uri uri) { log.WriteLine($"[launcher] {uri}"); return Task.FromResult(true); }
}

/// <summary>Sends nothing: says what the phone's share sheet would share.</summary>
class ShareStandIn(TextWriter log) : IShare
{
    public Task RequestAsync(ShareTextRequest request) { log.WriteLine($"[share] {request.Title}: {request.Text} {request.Uri}"); return Task.CompletedTask; }
    public Task RequestAsync(ShareFileRequest request) { log.WriteLine($"[share] {request.File?.FullPath}"); return Task.CompletedTask; }
    public Task RequestAsync(ShareMultipleFilesRequest request) { log.WriteLine($"[share] {string.Join(", ", request.Files.Select(f => f.FullPath))}"); return Task.CompletedTask; }
}
