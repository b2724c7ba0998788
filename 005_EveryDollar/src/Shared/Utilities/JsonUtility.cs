/*
 * Reads an embedded resource from an assembly as text, building the manifest name from the
 * assembly's short name plus the given resource name.
 */
using System;
using System.IO;
using System.Reflection;

namespace EveryDollar.Shared.Utilities;

public static class JsonUtility
{
    /// <summary>
    /// Reads a text file from resources
    /// </summary>
    /// <returns>Whole text from JSON file</returns>
    public static string ReadStringFromEmbeddedResource(Assembly assembly, string embeddedResourceName)
    {
        // For example, full name "Sample, Culture=neutral" and resource "Data.items.json" give
        // "Sample.Data.items.json".
        var path = GetShortNameFromAssembly(assembly) + "." + embeddedResourceName;
        // A missing resource throws ArgumentException whose message is the composed name.
        using var stream = assembly.GetManifestResourceStream(path) ??
            throw new ArgumentException(path);
        using var reader = new StreamReader(stream);
        return reader.ReadToEnd();
    }

    private static string GetShortNameFromAssembly(Assembly assembly)
    {
        if (assembly.FullName == null)
        {
            throw new ArgumentException("Cannot get short name from assembly without a full name.");
        }

        var splitFullName = assembly.FullName.Split(',');
        return splitFullName[0];
    }
}
