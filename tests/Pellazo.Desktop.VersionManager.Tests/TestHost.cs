/*
 * Shared fixtures for the VersionManager tests: a self-deleting temporary folder, a settings store
 * that writes into it, and a host that starts the plug-in the way the Toolbox does. The store
 * passes plain settings to PluginSettingsFileStore. Secrets go there only on Windows, so the same
 * tests also run on other systems.
 */
using Microsoft.Extensions.DependencyInjection;
using Pellazo.Desktop.WinUi.Abstractions.Plugins;
using Pellazo.Desktop.WinUi.IO;
using Pellazo.Desktop.WinUi.Services.Implementation;
using Pellazo.Desktop.WinUi.Toolbox.VersionManager;

namespace Pellazo.Desktop.VersionManager.Tests;

/// <summary>
/// A temporary folder, deleted with the test.
/// </summary>
internal sealed class TempFolder : IDisposable
{
    public string Path { get; } = Directory.CreateTempSubdirectory("pellazo-vm-").FullName;

    /// <summary>
    /// Creates any missing parent folders, overwrites an existing file and returns the full path,
    /// which callers read back or pass on.
    /// </summary>
    public string Write(string relativePath, string content)
    {
        var file = System.IO.Path.Combine(Path, relativePath);
        Directory.CreateDirectory(System.IO.Path.GetDirectoryName(file)!);
        File.WriteAllText(file, content);
        return file;
    }

    /// <summary>
    /// Removes the folder and everything written into it.
    /// </summary>
    public void Dispose() => Directory.Delete(Path, true);
}

/// <summary>
/// Settings kept by <see cref="PluginSettingsFileStore"/> in a folder of the test; secrets, which it protects with
/// Windows DPAPI, are kept in memory on other systems.
/// </summary>
internal sealed class TestSettingsStore(string folder) : IPluginSettingsStore
{
    /// <summary>
    /// The company and app names form the subfolders below the given folder.
    /// </summary>
    private readonly PluginSettingsFileStore _files = new("Pellazo", "Toolbox", folder);
    /// <summary>
    /// Off Windows, secrets live here under the plug-in id joined to the key, for as long as this
    /// instance lives; reloading a secret needs the same instance.
    /// </summary>
    private readonly Dictionary<string, object?> _secrets = [];

    public ValueTask<T?> LoadAsync<T>(string pluginId, string key, CancellationToken cancellationToken = default)
        => _files.LoadAsync<T>(pluginId, key, cancellationToken);
    public ValueTask<object?> LoadAsync(Type type, string pluginId, string key, CancellationToken cancellationToken = default)
        => _files.LoadAsync(type, pluginId, key, cancellationToken);
    public ValueTask SaveAsync<T>(string pluginId, string key, T value, CancellationToken cancellationToken = default)
        => _files.SaveAsync(pluginId, key, value, cancellationToken);
    public ValueTask SaveAsync(Type type, string pluginId, string key, object value, CancellationToken cancellationToken = default)
        => _files.SaveAsync(type, pluginId, key, value, cancellationToken);
    public ValueTask DeleteAsync(string pluginId, string key, CancellationToken cancellationToken = default)
        => _files.DeleteAsync(pluginId, key, cancellationToken);

    /// <summary>
    /// Both generic calls route through the typed overloads; a value that is absent or of another
    /// type yields default(T).
    /// </summary>
    public async ValueTask<T?> LoadSecretAsync<T>(string pluginId, string key, CancellationToken cancellationToken = default)
        => await LoadSecretAsync(typeof(T), pluginId, key, cancellationToken) is T t ? t : default;
    public ValueTask<object?> LoadSecretAsync(Type type, string pluginId, string key, CancellationToken cancellationToken = default)
        => OperatingSystem.IsWindows() ? _files.LoadSecretAsync(type, pluginId, key, cancellationToken)
            : ValueTask.FromResult(_secrets.GetValueOrDefault(pluginId + key));
    public ValueTask SaveSecretAsync<T>(string pluginId, string key, T value, CancellationToken cancellationToken = default)
        => SaveSecretAsync(typeof(T), pluginId, key, value!, cancellationToken);
    public ValueTask SaveSecretAsync(Type type, string pluginId, string key, object value, CancellationToken cancellationToken = default)
    {
        if (OperatingSystem.IsWindows()) return _files.SaveSecretAsync(type, pluginId, key, value, cancellationToken);
        _secrets[pluginId + key] = value;
        return ValueTask.CompletedTask;
    }
    public ValueTask DeleteSecretAsync(string pluginId, string key, CancellationToken cancellationToken = default)
    {
        if (OperatingSystem.IsWindows()) return _files.DeleteSecretAsync(pluginId, key, cancellationToken);
        _secrets.Remove(pluginId + key);
        return ValueTask.CompletedTask;
    }
}

/// <summary>
/// The plug-in as the Toolbox starts it: initialized with a settings store and a dialog service that is never shown.
/// </summary>
internal sealed class PluginHost
{
    /// <summary>
    /// The property initializer runs before this body, so Plugin exists when Initialize gives it
    /// the store and a dialog service.
    /// </summary>
    public PluginHost(IPluginSettingsStore store)
    {
        Plugin.Initialize(store, new DialogService());
    }

    public VersionManagerPlugin Plugin { get; } = new();

    /// <summary>
    /// Resolves from the services the plug-in built during Initialize; an unregistered type throws
    /// instead of returning null.
    /// </summary>
    public T Get<T>() where T : notnull => Plugin.Services!.GetRequiredService<T>();
}
