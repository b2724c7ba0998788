/*
 * Builds one read-only context map describing the app, device, OS, current culture name and main
 * display, and gives that same instance to every caller of GetBatchContext. The static constructor
 * fills the four nested maps from MAUI AppInfo, DeviceInfo and DeviceDisplay, then nests them
 * under fixed keys. Every value is therefore a snapshot taken when the class is first used.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Devices;

namespace Lorrivik.Logging.Loggers.Mobile;

public static class BatchContextProvider
{
    private static readonly IReadOnlyDictionary<string, object> AppInfo;
    private static readonly IReadOnlyDictionary<string, object> DeviceInfo;
    private static readonly IReadOnlyDictionary<string, object> OsInfo;
    private static readonly IReadOnlyDictionary<string, object> ScreenInfo;
    private static readonly IReadOnlyDictionary<string, object> Context;

    /// <summary>
    /// The nested fields are assigned before Context because the initializer reads them; if Context
    /// came first it would hold nulls for app, device, os and screen.
    /// </summary>
    static BatchContextProvider()
    {
        AppInfo = GetAppInformation().AsReadOnly();
        DeviceInfo = GetDeviceInfo().AsReadOnly();
        OsInfo = GetOsInformation().AsReadOnly();
        ScreenInfo = GetScreenInfo().AsReadOnly();
        
        Context = new Dictionary<string, object>
        {
            ["app"] = AppInfo,
            ["device"] = DeviceInfo,
            ["os"] = OsInfo,
            ["locale"] = CultureInfo.CurrentCulture.Name,
            ["screen"] = ScreenInfo
        }.AsReadOnly();
    }

    /// <summary>
    /// Returns the cached map, so later changes to culture or display (for example, rotation
    /// altering width and height) never show up here.
    /// </summary>
    public static IReadOnlyDictionary<string, object> GetBatchContext() => Context;

    private static Dictionary<string, object> GetAppInformation() => new ()
    {
        ["name"] = Microsoft.Maui.ApplicationModel.AppInfo.Name,
        ["version"] = Microsoft.Maui.ApplicationModel.AppInfo.VersionString,
        ["build"] = Microsoft.Maui.ApplicationModel.AppInfo.BuildString,
        ["namespace"] = Microsoft.Maui.ApplicationModel.AppInfo.PackageName
    };

    /// <summary>
    /// The device map stores the platform as a lowercased string, while the os map stores the
    /// DevicePlatform value itself, so the two entries differ in type.
    /// </summary>
    private static Dictionary<string, object> GetDeviceInfo() => new()
    {
        ["manufacturer"] = Microsoft.Maui.Devices.DeviceInfo.Manufacturer,
        ["model"] = Microsoft.Maui.Devices.DeviceInfo.Model,
        ["name"] = Microsoft.Maui.Devices.DeviceInfo.Name,
        ["type"] = Microsoft.Maui.Devices.DeviceInfo.Platform.ToString().ToLower()
    };
    
    private static Dictionary<string, object> GetScreenInfo()
    {
        var screenInfo = DeviceDisplay.MainDisplayInfo;
        return new Dictionary<string, object>
        {
            ["width"] = screenInfo.Width,
            ["height"] = screenInfo.Height,
            ["density"] = screenInfo.Density
        };
    }


    private static Dictionary<string, object> GetOsInformation() => new ()
    {
        ["name"] = Microsoft.Maui.Devices.DeviceInfo.Platform,
        ["version"] = Microsoft.Maui.Devices.DeviceInfo.VersionString
    };
}
