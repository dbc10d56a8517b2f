// Stand-in for the phone's platform services: preferences kept in a file, the launcher and browser (they print the address), the app's version.
using System.Globalization;
using System.Reflection;
using System.Text.Json;
using Microsoft.Maui.ApplicationModel;

namespace CalnoVel.Device;

class Platform(string file, bool canOpenWhatsapp, TextWriter output) : IPreferences, ILauncher, IBrowser, IAppInfo
{
    readonly Dictionary<string, string> _values = File.Exists(file) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(file)) : [];

    public Assembly App { get; set; }

    void Save()
    {
        Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(file)));
        File.WriteAllText(file, JsonSerializer.Serialize(_values));
    }

    static string Key(string key, string sharedName) => sharedName == null ? key : sharedName + "/" + key;
    public bool ContainsKey(string key, string sharedName = null) => _values.ContainsKey(Key(key, sharedName));
    public void Remove(string key, string sharedName = null) { _values.Remove(Key(key, sharedName)); Save(); }
    public void Clear(string sharedName = null) { _values.Keys.Where(k => k.StartsWith(Key("", sharedName))).ToList().ForEach(k => _values.Remove(k)); Save(); }
    public void Set<T>(string key, T value, string sharedName = null)
    {
        if (value == null) _values.Remove(Key(key, sharedName));
        else _values[Key(key, sharedName)] = Convert.ToString(value, CultureInfo.InvariantCulture);
        Save();
    }
    public T Get<T>(string key, T defaultValue, string sharedName = null) =>
        _values.TryGetValue(Key(key, sharedName), out var s) ? (T)Convert.ChangeType(s, typeof(T), CultureInfo.InvariantCulture) : defaultValue;

    /// <summary>
    /// Only the whatsapp scheme is checked, against a fixed flag; every other URI counts as
    /// openable, whereas MAUI asks the system whether an app can handle it.
    /// </summary>
    public Task<bool> CanOpenAsync(Uri uri) => Task.FromResult(uri.Scheme != "whatsapp" || canOpenWhatsapp);
    public Task<bool> OpenAsync(Uri uri)
    {
        output.WriteLine($"[opens] {uri.OriginalString}");
        return CanOpenAsync(uri);
    }
    public Task<bool> OpenAsync(OpenFileRequest request) => OpenAsync(new Uri(request.File.FullPath));
    public async Task<bool> TryOpenAsync(Uri uri) => await CanOpenAsync(uri) && await OpenAsync(uri);
    public Task<bool> OpenAsync(Uri uri, BrowserLaunchOptions options)
    {
        output.WriteLine($"[browser] {uri.OriginalString}");
        return Task.FromResult(true);
    }

    public string PackageName => App.GetName().Name;
    public string Name => App.GetName().Name;
    public string VersionString => App.GetCustomAttribute<AssemblyInformationalVersionAttribute>()?.InformationalVersion.Split('+')[0] ?? Version.ToString();
    public Version Version => App.GetName().Version;
    public string BuildString => Version.Build.ToString();
    /// <summary>
    /// Does nothing here; MAUI opens the app's system settings.
    /// </summary>
    public void ShowSettingsUI() { }
    /// <summary>
    /// Always Light, whereas MAUI reports the system's current theme.
    /// </summary>
    public AppTheme RequestedTheme => AppTheme.Light;
    public AppPackagingModel PackagingModel => AppPackagingModel.Packaged;
    public LayoutDirection RequestedLayoutDirection => LayoutDirection.LeftToRight;
}
