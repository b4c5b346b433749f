/*
 * Maps each ObjectType to its layer, its folder path and its file-name parts, and turns a folder
 * path into a string. Each switch lists the same twenty-three types and throws
 * NotSupportedException for any other value. A new ObjectType therefore needs a case in each of
 * them before it can be generated. FilenameHelper reads FilenameParts, and PathString resolves the
 * placeholders returned by Path.
 */
using System;
using System.Linq;

namespace Pellazo.Desktop.WinUi.Toolbox.DataServicesBuilder.Builder;

internal static class ObjectTypeExtensions
{
    /// <summary>
    /// Every type maps to a concrete layer; no case here returns DddLayer.None.
    /// </summary>
    internal static DddLayer DddLayer(this ObjectType type) => type switch
    {
        ObjectType.ApiController => Builder.DddLayer.Host,
        ObjectType.ApiStrings => Builder.DddLayer.Application,
        ObjectType.Commands => Builder.DddLayer.Application,
        ObjectType.DbContext => Builder.DddLayer.Infrastructure,
        ObjectType.IDbContext => Builder.DddLayer.Infrastructure,
        ObjectType.IObjectCommands => Builder.DddLayer.Application,
        ObjectType.IObjectEntityFactory => Builder.DddLayer.Infrastructure,
        ObjectType.IObjectQueries => Builder.DddLayer.Application,
        ObjectType.ObjectApiClient => Builder.DddLayer.Integration,
        ObjectType.ObjectCommands => Builder.DddLayer.Application,
        ObjectType.ObjectDto => Builder.DddLayer.Contracts,
        ObjectType.ObjectEntity => Builder.DddLayer.Infrastructure,
        ObjectType.ObjectEntityConfiguration => Builder.DddLayer.Infrastructure,
        ObjectType.ObjectEntityFactory => Builder.DddLayer.Infrastructure,
        ObjectType.ObjectFilter => Builder.DddLayer.Application,
        ObjectType.ObjectMapper => Builder.DddLayer.Infrastructure,
        ObjectType.ObjectModel => Builder.DddLayer.Domain,
        ObjectType.ObjectQueries => Builder.DddLayer.Application,
        ObjectType.Queries => Builder.DddLayer.Application,
        ObjectType.RestClient => Builder.DddLayer.Integration,
        ObjectType.RestClients => Builder.DddLayer.Integration,
        ObjectType.ApplicationServiceCollectionExtensions => Builder.DddLayer.Application,
        ObjectType.InfrastructureServiceCollectionExtensions => Builder.DddLayer.Infrastructure,
        _ => throw new NotSupportedException($"ObjectType '{type}' is not supported.")
    };

    internal static string DddLayerName(this ObjectType type)
    {
        // Gives the enum member's name, for example "Infrastructure" for DbContext.
        return type.DddLayer().ToString();
    }

    /// <summary>
    /// PathString joins the parts in this array order. RestClient and RestClients have no DbName,
    /// so for them includeDbName only changes whether databaseName must be non-null.
    /// </summary>
    internal static PathPart[] Path(this ObjectType type) => type switch
    {
        ObjectType.ApiController => [PathPart.Api, PathPart.DbName, PathPart.Controllers],
        ObjectType.ApiStrings => [PathPart.Common, PathPart.DbName],
        ObjectType.Commands => [PathPart.Features, PathPart.DbName],
        ObjectType.DbContext => [PathPart.DbName, PathPart.Persistence],
        ObjectType.IDbContext => [PathPart.DbName, PathPart.Abstractions, PathPart.Persistence],
        ObjectType.IObjectCommands => [PathPart.Features, PathPart.DbName, PathPart.Object],
        ObjectType.IObjectEntityFactory => [PathPart.DbName, PathPart.Persistence, PathPart.Object],
        ObjectType.IObjectQueries => [PathPart.Features, PathPart.DbName, PathPart.Object],
        ObjectType.ObjectApiClient => [PathPart.Api, PathPart.DbName, PathPart.Rest],
        ObjectType.ObjectCommands => [PathPart.Features, PathPart.DbName, PathPart.Object],
        ObjectType.ObjectDto => [PathPart.DbName, PathPart.Models],
        ObjectType.ObjectEntity => [PathPart.DbName, PathPart.Persistence, PathPart.Object],
        ObjectType.ObjectEntityConfiguration => [PathPart.DbName, PathPart.Persistence, PathPart.Object],
        ObjectType.ObjectEntityFactory => [PathPart.DbName, PathPart.Persistence, PathPart.Object],
        ObjectType.ObjectFilter => [PathPart.Features, PathPart.DbName, PathPart.Object],
        ObjectType.ObjectMapper => [PathPart.DbName, PathPart.Persistence, PathPart.Object],
        ObjectType.ObjectModel => [PathPart.DbName, PathPart.Models],
        ObjectType.ObjectQueries => [PathPart.Features, PathPart.DbName, PathPart.Object],
        ObjectType.Queries => [PathPart.Features, PathPart.DbName],
        ObjectType.RestClient => [PathPart.Api, PathPart.Rest],
        ObjectType.RestClients => [PathPart.Api, PathPart.Rest],
        ObjectType.ApplicationServiceCollectionExtensions => [PathPart.Common, PathPart.DbName],
        ObjectType.InfrastructureServiceCollectionExtensions => [PathPart.DbName],
        _ => throw new NotSupportedException($"ObjectType '{type}' is not supported.")
    };

	/// <summary>
	/// Example: ObjectEntity with separator '/', includeDbName true, databaseName "Shop" and
	/// objectName "Customers" gives "Shop/Persistence/Customers"; with includeDbName false it gives
	/// "Persistence/Customers". A null objectName is joined as an empty string, which gives a
	/// trailing separator such as "Shop/Persistence/".
	/// </summary>
	internal static string PathString(this ObjectType type, char separator, bool includeDbName, string? databaseName = null, string? objectName = null)
	{
		var path = type.Path();

		if (!includeDbName)
		{
			// Once DbName is removed, databaseName is never read, so it may be null.
			path = path.Where(p => p != PathPart.DbName).ToArray();
		}
		else
		{
			// Throws only when the name would actually be written into the path.
			ArgumentNullException.ThrowIfNull(databaseName, nameof(databaseName));
		}

		// Object is not checked for null, and for types without an Object part the objectName
		// argument is ignored.
		var parts = path.Select(p => p switch
		{
			PathPart.Object => objectName,
			PathPart.DbName => databaseName,
			_ => p.ToString()
		}).ToArray();

		return string.Join(separator, parts);
	}

    /// <summary>
    /// FilenameHelper concatenates these parts with no separator and then appends ".cs". Example:
    /// IDbContext with InterfacePrefix "I" and database name "Shop" gives "IShopDbContext.cs", and
    /// RestClient gives "RestClient" followed by the database name.
    /// </summary>
    internal static NameType[] FilenameParts(this ObjectType type) => type switch
    {
        ObjectType.ApiController => [NameType.DomainModelNamePlural, NameType.Controller],
        ObjectType.ApiStrings => [NameType.ObjectTypeName],
        ObjectType.Commands => [NameType.ObjectTypeName],
        ObjectType.DbContext => [NameType.DbName, NameType.DbContext],
        ObjectType.IDbContext => [NameType.InterfacePrefix, NameType.DbName, NameType.DbContext],
        ObjectType.IObjectCommands => [NameType.InterfacePrefix, NameType.DomainModelName, NameType.Commands],
        ObjectType.IObjectEntityFactory => [NameType.InterfacePrefix, NameType.EntityName, NameType.Factory],
        ObjectType.IObjectQueries => [NameType.InterfacePrefix, NameType.DomainModelName, NameType.Queries],
        ObjectType.ObjectApiClient => [NameType.DomainModelNamePlural, NameType.Client],
        ObjectType.ObjectCommands => [NameType.DomainModelName, NameType.Commands],
        ObjectType.ObjectDto => [NameType.DtoName],
        ObjectType.ObjectEntity => [NameType.EntityName],
        ObjectType.ObjectEntityConfiguration => [NameType.EntityName, NameType.Configuration],
        ObjectType.ObjectEntityFactory => [NameType.EntityName, NameType.Factory],
        ObjectType.ObjectFilter => [NameType.DomainModelName, NameType.Filter],
        ObjectType.ObjectMapper => [NameType.DomainModelName, NameType.Mapper],
        ObjectType.ObjectModel => [NameType.DomainModelName],
        ObjectType.ObjectQueries => [NameType.DomainModelName, NameType.Queries],
        ObjectType.Queries => [NameType.ObjectTypeName],
        ObjectType.RestClient => [NameType.ObjectTypeName, NameType.DbName],
        ObjectType.RestClients => [NameType.ObjectTypeName],
        ObjectType.ApplicationServiceCollectionExtensions => [NameType.ObjectTypeName],
        ObjectType.InfrastructureServiceCollectionExtensions => [NameType.ObjectTypeName],
        _ => throw new NotSupportedException($"ObjectType '{type}' is not supported.")
    };
}
