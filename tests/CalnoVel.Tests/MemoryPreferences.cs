/*
 * Replaces MAUI's Preferences with an in-memory dictionary, so the static Preferences calls made
 * by the app and the tests read and write this instance. Each Install gives a new empty store, and
 * sharedName is ignored, so all shared names use one dictionary.
 */
using System.Reflection;
using Microsoft.Maui.Storage;

namespace CalnoVel.Tests;

// Preferences kept in memory, installed the way a platform installs its own.
class MemoryPreferences : IPreferences
{
    readonly Dictionary<string, object> values = new();

    public static MemoryPreferences Install()
    {
        var preferences = new MemoryPreferences();
        // Preferences has no public way to swap its store, so its non-public static SetDefault is
        // called through reflection.
        typeof(Preferences).GetMethod("SetDefault", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { preferences });
        return preferences;
    }

    public bool ContainsKey(string key, string sharedName = null) => values.ContainsKey(key);
    public void Remove(string key, string sharedName = null) => values.Remove(key);
    public void Clear(string sharedName = null) => values.Clear();
    public void Set<T>(string key, T value, string sharedName = null) => values[key] = value;
    /// <summary>
    /// The stored object is cast to T, so a value stored as one type and read back as another
    /// throws InvalidCastException.
    /// </summary>
    public T Get<T>(string key, T defaultValue, string sharedName = null) => values.TryGetValue(key, out var v) ? (T)v : defaultValue;
}
