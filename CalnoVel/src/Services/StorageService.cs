using System.Text.Json;

namespace CalnoVel.Services;

/// <summary>
/// Keeps fetched lists in Preferences as JSON, so the screens read them once until they are
/// cleared (Preferences.Remove on the same key).
/// </summary>
public static class StorageService
{
    /// <summary>
    /// The list stored under key, fetched and stored first when there is none. An empty list comes
    /// back as null, which the pages read as nothing to show.
    /// </summary>
    public static List<T> GetList<T>(string key, Func<List<T>> fetch)
    {
        var json = Preferences.Get(key, null);
        List<T> lista;
        if (json == null)
        {
            lista = fetch();
            Preferences.Set(key, JsonSerializer.Serialize(lista, ApiService.Json));
        }
        else
        {
            lista = JsonSerializer.Deserialize<List<T>>(json, ApiService.Json);
        }
        return lista.Count == 0 ? null : lista;
    }
}
