using System.Text.Json;
using Pellazo.Common.Security;
using Pellazo.Desktop.WinUi.Abstractions.Plugins;

namespace Pellazo.Desktop.WinUi.IO;

/// <summary>
/// A file-based plugin settings store that persists plugin configuration as
/// JSON and plugin secrets using Windows DPAPI (<see cref="ProtectedData"/>).
/// </summary>
/// <remarks>
/// <para>
/// This implementation stores plugin settings and secrets in separate files
/// beneath a well-known per-user application data folder:
/// </para>
/// <list type="bullet">
///   <item>
///     <description>
///       Regular plugin settings are stored as JSON in:
///       <c>{LocalAppData}/{CompanyName}/{AppName}/Plugins/{PluginId}/settings.json</c>.
///     </description>
///   </item>
///   <item>
///     <description>
///       Secret values are encrypted with DPAPI and stored as Base64 strings in:
///       <c>{LocalAppData}/{CompanyName}/{AppName}/Plugins/{PluginId}/secrets.json</c>.
///     </description>
///   </item>
/// </list>
/// <para>
/// Secrets are protected using <see cref="CryptoPrimitives.ProtectForCurrentUserToBase64(string, string?)"/>,
/// which means they can only be decrypted:
/// </para>
/// <list type="bullet">
///   <item><description>On the same machine</description></item>
///   <item><description>By the same Windows user account</description></item>
///   <item><description>With the same DPAPI purpose string</description></item>
/// </list>
/// <para>
/// This store is suitable for:
/// </para>
/// <list type="bullet">
///   <item><description>Single-machine plugin configuration</description></item>
///   <item><description>Reasonably protected, but not shared, secrets</description></item>
/// </list>
/// <para>
/// For roaming profiles or enterprise environments, consider implementing a
/// centralized <see cref="IPluginSettingsStore"/> instead.
/// </para>
/// </remarks>
/// <param name="companyName">The company name, the first folder below the base folder.</param>
/// <param name="appName">The application name, the folder below the company folder.</param>
/// <param name="baseFolder">The base folder; <see langword="null"/> for the per-user local application data folder.</param>
public class PluginSettingsFileStore(string companyName, string appName, string? baseFolder = null) : IPluginSettingsStore
{
    /// <summary>
    /// Base folder where plugin settings are stored:
    /// <c>{LocalAppData}/{CompanyName}/{AppName}/Plugins</c>.
    /// </summary>
    private readonly string _baseFolder = Path.Combine(
        baseFolder ?? Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
        companyName, appName, "Plugins");
    /// <summary>
    /// The same options are used for reading and writing, so stored property names and casing match
    /// on both sides.
    /// </summary>
    private readonly JsonSerializerOptions _jsonOptions = new();


    #region save

    public async ValueTask<object?> LoadAsync(Type type, string pluginId, string key, CancellationToken cancellationToken = default)
    {
        // Values are read as JsonElement so that each one can be deserialized into the caller's
        // type only when it is requested.
        var dictionary = await ReadJsonFileAsync<JsonElement>(pluginId, isSecret:false, cancellationToken);

        if (!dictionary.TryGetValue(key, out var value))
        {
            return null;
        }
        return JsonSerializer.Deserialize(value, type, _jsonOptions);
    }

    public async ValueTask<T?> LoadAsync<T>(string pluginId, string key, CancellationToken cancellationToken = default)
    {
        // A missing key or a value of another type yields default(T), so for a value type a
        // missing key reads the same as a stored 0.
        return await LoadAsync(typeof(T), pluginId, key, cancellationToken) is T t ? t : default;
    }

    public async ValueTask SaveAsync(Type type, string pluginId, string key, object? value, CancellationToken cancellationToken = default)
    {
        // Existing values come back as JsonElement and are written back unchanged. The whole file
        // is rewritten on every save, so overlapping writes for the same plugin must not run at
        // once, or the last write drops the other's keys.
        var dictionary = await ReadJsonFileAsync<object?>(pluginId, isSecret: false, cancellationToken);
        dictionary[key] = value;
        await WriteJsonFileAsync(pluginId, dictionary, isSecret: false, cancellationToken);
    }

    public async ValueTask SaveAsync<T>(string pluginId, string key, T value, CancellationToken cancellationToken = default)
    {
        await SaveAsync(typeof(T), pluginId, key, value, cancellationToken);
    }

    public async ValueTask DeleteAsync(string pluginId, string key, CancellationToken cancellationToken = default)
    {
        var dictionary = await ReadJsonFileAsync<object?>(pluginId, isSecret: false, cancellationToken);
        // The file is rewritten only when the key existed, so deleting a missing key never creates
        // a file.
        if (dictionary.Remove(key))
        {
            await WriteJsonFileAsync(pluginId, dictionary, isSecret: false, cancellationToken);
        }
    }

    #endregion

    #region secret

    public async ValueTask<object?> LoadSecretAsync(Type type, string pluginId, string key, CancellationToken cancellationToken = default)
    {
        // Every entry in the secrets file must be a JSON string; GetString throws for any other
        // kind of value and returns null for a JSON null.
        var dictionary = await ReadJsonFileAsync<JsonElement>(pluginId, isSecret: true, cancellationToken);

        if (!dictionary.TryGetValue(key, out var value))
        {
            return null;
        }

        // "value" is the DPAPI-protected Base64 string we stored.
        var blob = value.GetString();
        if (string.IsNullOrWhiteSpace(blob))
        {
            return null;
        }

        // The purpose must be built exactly as on save; with a different plugin id or key, an
        // existing blob does not decrypt.
        var purpose = BuildPurpose(pluginId, key);
        var json = CryptoPrimitives.UnprotectForCurrentUserFromBase64(blob, purpose);

        if (string.IsNullOrWhiteSpace(json))
        {
            return null;
        }

        return JsonSerializer.Deserialize(json, type, _jsonOptions);
    }

    public async ValueTask<T?> LoadSecretAsync<T>(string pluginId, string key, CancellationToken cancellationToken = default)
    {
        return await LoadSecretAsync(typeof(T), pluginId, key, cancellationToken) is T t ? t : default;
    }

    public async ValueTask SaveSecretAsync(Type type, string pluginId, string key, object? value, CancellationToken cancellationToken = default)
    {
        // Serialization follows the runtime type of value. A null value is stored as the protected
        // text "null" and later loads as null.
        var json = JsonSerializer.Serialize(value, _jsonOptions);
        var purpose = BuildPurpose(pluginId, key);
        var blob = CryptoPrimitives.ProtectForCurrentUserToBase64(json, purpose);

        var dictionary = await ReadJsonFileAsync<object?>(pluginId, isSecret: true, cancellationToken);
        dictionary[key] = blob;

        await WriteJsonFileAsync(pluginId, dictionary, isSecret: true, cancellationToken);
    }

    public async ValueTask SaveSecretAsync<T>(string pluginId, string key, T value, CancellationToken cancellationToken = default)
    {
        await SaveSecretAsync(typeof(T), pluginId, key, value, cancellationToken);
    }

    public async ValueTask DeleteSecretAsync(string pluginId, string key, CancellationToken cancellationToken = default)
    {
        var dictionary = await ReadJsonFileAsync<object?>(pluginId, isSecret: true, cancellationToken);
        if (dictionary.Remove(key))
        {
            await WriteJsonFileAsync(pluginId, dictionary, isSecret: true, cancellationToken);
        }
    }

    #endregion

    #region ToolsFunctions

    /// <summary>
    /// The plugin id is used unchanged as a folder name, so it must be a valid single path segment.
    /// </summary>
    private string GetFile(string pluginId, bool isSecret) =>
        Path.Combine(
            _baseFolder,
            pluginId,
            isSecret ? "secrets.json" : "settings.json"
        );

    private async ValueTask<Dictionary<string, T>> ReadJsonFileAsync<T>(
    string pluginId,
    bool isSecret,
    CancellationToken cancellationToken)
    {
        var file = GetFile(pluginId, isSecret);

        if (!File.Exists(file))
        {
            // No settings yet is a legit first-run scenario.
            return [];
        }

        var content = await File.ReadAllTextAsync(file, cancellationToken);
        // A file that holds the JSON literal null gives an empty dictionary; an empty or malformed
        // file throws JsonException.
        return JsonSerializer.Deserialize<Dictionary<string, T>>(content, _jsonOptions)
               ?? [];
    }

    private async ValueTask WriteJsonFileAsync<T>(
        string pluginId,
        Dictionary<string, T?> dictionary,
        bool isSecret,
        CancellationToken cancellationToken)
    {
        var file = GetFile(pluginId, isSecret);
        var folder = Path.GetDirectoryName(file)!;

        // This is needed on the first write, since the per-plugin folder is created only here; it
        // does nothing if the folder already exists.
        Directory.CreateDirectory(folder);

        var json = JsonSerializer.Serialize(dictionary, _jsonOptions);
        await File.WriteAllTextAsync(file, json, cancellationToken);
    }

    /// <summary>
    /// Builds a stable DPAPI <em>purpose</em> string that scopes encrypted
    /// plugin secrets to a specific plugin and key.
    /// </summary>
    /// <param name="pluginId">The plugin logical identifier.</param>
    /// <param name="key">The secret key.</param>
    /// <returns>
    /// Purpose string used to bind encrypted secrets to this plugin/key pair.
    /// </returns>
    private static string BuildPurpose(string pluginId, string key)
        => $"Pellazo.Desktop.WinUi.IO.PluginSettingsFileStore:{pluginId}:{key}";

    #endregion
}
