/*
 * Builds the file name for a generated object from the ordered name parts that its ObjectType
 * defines. Table-specific parts are filled from the given table and the project settings, or a
 * template file name is returned instead.
 */
using Microsoft.EntityFrameworkCore.Scaffolding.Metadata;
using System.Text;
using Pellazo.Desktop.WinUi.Toolbox.DataServicesBuilder.Models.Configuration;
using Pellazo.EntityFrameworkCore.Scaffolding.Metadata;

namespace Pellazo.Desktop.WinUi.Toolbox.DataServicesBuilder.Builder;
internal sealed class FilenameHelper
{
    private Project Project;

    public FilenameHelper(Project Project)
    {
        this.Project = Project;
    }

    public string GetFilename(ObjectType type, DatabaseTable? table, bool templateName)
    {
        if (templateName)
        {
            // Template names ignore the table: ObjectEntity gives "ObjectEntity.uwt".
            return type.ToString() + ".uwt";
        }

        var sb = new StringBuilder();
        foreach (var part in type.FilenameParts())
        {
            // Placeholders become computed names, and any other part, such as Controller, is
            // written as its enum name. With a plural name of "Customers", ApiController gives
            // "CustomersController.cs".
            var value = part switch
            {
                NameType.DbName => Project.GetDatabaseName(),
                NameType.DomainModelName => table?.GetObjectName(Project.AdvancedSettings.DomainModelTypeNamePrefix, Project.AdvancedSettings.DomainModelTypeNameSuffix, Project.DatabaseSettings.SchemaOption),
                NameType.DomainModelNamePlural => table?.GetDbSetName(Project.Options.TableNamesArePluralized, Project.DatabaseSettings.SchemaOption),
                NameType.DtoName => table?.GetDtoName(Project.AdvancedSettings.DtoTypeNamePrefix, Project.AdvancedSettings.DtoTypeNameSuffix, Project.DatabaseSettings.SchemaOption),
                NameType.EntityName => table?.GetEntityTypeName(Project.AdvancedSettings.EntityTypeNamePrefix, Project.AdvancedSettings.EntityTypeNameSuffix, Project.DatabaseSettings.SchemaOption),
                NameType.InterfacePrefix => Project.AdvancedSettings.InterfacePrefix,
                NameType.ObjectTypeName => type.ToString(),
                _ => part.ToString()
            };
            // Null values are dropped, so when there is no table a table-specific part disappears
            // instead of failing.
            if (value is not null)
            {
                sb.Append(value);
            }
        }
        sb.Append(".cs");

        return sb.ToString();
    }
}
