// Stand-in for MAUI's SecureStorage (Microsoft.Maui.Essentials), which has no implementation on plain
// net10.0. It is not secure: the key and value pairs are kept in one JSON file, so that a restart of
// the app finds the stored wallet. The file is $VELTEVIK_STORAGE, else VelteVik/storage.json under the
// user's local application data folder.
using System.Text.Json;

namespace Microsoft.Maui.Storage;

public static class SecureStorage
{
    static readonly object gate = new();

    static string FilePath => Environment.GetEnvironmentVariable("VELTEVIK_STORAGE") is { Length: > 0 } path
        ? path
        : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "VelteVik", "storage.json");

    static Dictionary<string, string> Read(string path) => File.Exists(path)
        ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(path)) ?? new()
        : new();

    public static Task<string?> GetAsync(string key)
    {
        lock (gate)
        {
            return Task.FromResult(Read(FilePath).TryGetValue(key, out var value) ? value : null);
        }
    }

    public static Task SetAsync(string key, string value)
    {
        lock (gate)
        {
            var path = FilePath;
            var values = Read(path);
            values[key] = value;
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path))!);
            File.WriteAllText(path, JsonSerializer.Serialize(values));
        }
        return Task.CompletedTask;
    }
}
