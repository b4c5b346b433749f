using System;
using Pellazo.Desktop.WinUi.Toolbox.DataServicesBuilder.Models.Configuration;

namespace Pellazo.Desktop.WinUi.Toolbox.DataServicesBuilder.Builder;
internal sealed class NamespaceHelper
{
    private Project Project;

    public NamespaceHelper(Project Project)
    {
        this.Project = Project;
    }

    internal string GetNamespaceName(ObjectType type, bool formatAsFilesystemPath)
    {
        return GetNamespaceName(type, null, formatAsFilesystemPath);
    }

    /// <summary>
    /// In path form the root namespace is left out, so the result is relative to the output
    /// directory. Empty parts are dropped, so no separator is doubled.
    /// </summary>
    internal string GetNamespaceName(ObjectType type, string? objectName, bool formatAsFilesystemPath)
    {
        var separator = formatAsFilesystemPath ? System.IO.Path.DirectorySeparatorChar : '.';

        var rootNamespaceName = formatAsFilesystemPath ? string.Empty : Project.OutputSettings.RootNamespace;
        var dddLayerName = type.DddLayerName();
        var subNamespaceName = type.PathString(separator, Project.Options.IncludeDatabaseNameInNamespace, Project.GetDatabaseName(), objectName);

        string[] @namespace = [rootNamespaceName, dddLayerName, subNamespaceName];
        // Only trailing dots are trimmed; a path result keeps its separators.
        return string.Join(separator, @namespace.Where(part => part.Length > 0)).TrimEnd('.');
    }
}
