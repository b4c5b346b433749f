/*
 * Produces a generated file's path relative to the output root. It combines the directory string
 * that NamespaceHelper returns for the type and object name with the file name from
 * FilenameHelper.
 */
using Microsoft.EntityFrameworkCore.Scaffolding.Metadata;
using System.IO;

namespace Pellazo.Desktop.WinUi.Toolbox.DataServicesBuilder.Builder;
internal sealed class PathHelper
{
    private NamespaceHelper NamespaceHelper;
    private FilenameHelper FilenameHelper;

    public PathHelper(NamespaceHelper NamespaceHelper, FilenameHelper FilenameHelper)
    {
        this.NamespaceHelper = NamespaceHelper;
        this.FilenameHelper = FilenameHelper;
    }

    public string GetFilePath(ObjectType type, DatabaseTable? table, string? objectName = null)
    {
        var namespaceAsDirectory = NamespaceHelper.GetNamespaceName(type, objectName, true);
        // Passing false requests the ".cs" name rather than the template name.
        var fileName = FilenameHelper.GetFilename(type, table, false);

        return Path.Combine(namespaceAsDirectory, fileName);
    }
}
