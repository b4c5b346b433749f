using System.Reflection;
using System.Runtime.Loader;
using Pellazo.Desktop.WinUi.Abstractions.Plugins;

namespace Pellazo.Desktop.WinUi.Toolbox;

/// <summary>
/// Finds the plugins that the Toolbox can run.
/// </summary>
/// <remarks>
/// A plugin is a public class with a parameterless constructor that implements <see cref="IPlugin"/>, in an assembly
/// named <c>Pellazo.Desktop.WinUi.Toolbox.*.dll</c> beside the Toolbox. It is kept only if the Toolbox version lies
/// within its <see cref="IPlugin.MinToolboxVersion"/> and <see cref="IPlugin.MaxToolboxVersion"/>, and only the first
/// plugin of an <see cref="IPlugin.Id"/> is kept, since the identifier names the plugin's settings folder.
/// </remarks>
internal static class PluginCatalog
{
    #region Constants

    /// <summary>
    /// The file name pattern of the plugin assemblies.
    /// </summary>
    public const string PluginFilePattern = "Pellazo.Desktop.WinUi.Toolbox.*.dll";

    #endregion

    #region Methods

    /// <summary>
    /// Creates the plugins found in the plugin assemblies of a folder.
    /// </summary>
    /// <param name="directory">The folder that holds the plugin assemblies.</param>
    /// <param name="toolboxVersion">The version of the Toolbox.</param>
    /// <returns>The plugins the Toolbox can run, ordered by assembly file name, then by type name.</returns>
    public static IReadOnlyList<IPlugin> Discover(string directory, Version toolboxVersion)
    {
        var assemblies = Directory
            .GetFiles(directory, PluginFilePattern)
            .Order(StringComparer.OrdinalIgnoreCase)
            .Select(AssemblyLoadContext.Default.LoadFromAssemblyPath);

        return CreatePlugins(assemblies, toolboxVersion);
    }

    /// <summary>
    /// Creates the plugins found in assemblies.
    /// </summary>
    /// <param name="assemblies">The assemblies to search.</param>
    /// <param name="toolboxVersion">The version of the Toolbox.</param>
    /// <returns>The plugins the Toolbox can run.</returns>
    public static IReadOnlyList<IPlugin> CreatePlugins(IEnumerable<Assembly> assemblies, Version toolboxVersion)
    {
        var plugins = new List<IPlugin>();
        var ids = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        foreach (var assembly in assemblies)
        {
            foreach (var plugin in CreateInstances<IPlugin>(assembly))
            {
                if (IsCompatible(plugin, toolboxVersion) && ids.Add(plugin.Id))
                {
                    plugins.Add(plugin);
                }
            }
        }

        return plugins;
    }

    /// <summary>
    /// Creates an instance of each public class of an assembly that implements a type and has a parameterless
    /// constructor, in the order of their full names.
    /// </summary>
    /// <typeparam name="T">The implemented type.</typeparam>
    /// <param name="assembly">The assembly to search.</param>
    public static IEnumerable<T> CreateInstances<T>(Assembly assembly)
        => assembly
            .GetExportedTypes()
            .Where(type => type is { IsClass: true, IsAbstract: false }
                && typeof(T).IsAssignableFrom(type)
                && type.GetConstructor(Type.EmptyTypes) is not null)
            .OrderBy(type => type.FullName, StringComparer.Ordinal)
            .Select(type => (T)Activator.CreateInstance(type)!);

    /// <summary>
    /// Gets a value indicating whether a plugin supports a Toolbox version.
    /// </summary>
    /// <param name="plugin">The plugin.</param>
    /// <param name="toolboxVersion">The version of the Toolbox.</param>
    private static bool IsCompatible(IPlugin plugin, Version toolboxVersion)
        => plugin.MinToolboxVersion <= toolboxVersion
            && (plugin.MaxToolboxVersion is null || toolboxVersion <= plugin.MaxToolboxVersion);

    #endregion
}
