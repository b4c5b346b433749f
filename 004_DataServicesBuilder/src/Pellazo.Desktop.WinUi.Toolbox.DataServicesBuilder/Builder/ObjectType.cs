/*
 * Declares the kinds of generated objects, plus the vocabularies that ObjectTypeExtensions uses to
 * describe them: the layer each one belongs to, the folder parts of its path, and the pieces of
 * its file name.
 */
namespace Pellazo.Desktop.WinUi.Toolbox.DataServicesBuilder.Builder;

/// <summary>
/// Object types.
/// </summary>
internal enum ObjectType
{
    ApiController,
    ApiStrings,
    Commands,
    DbContext,
    IDbContext,
    IObjectCommands,
    IObjectEntityFactory,
    IObjectQueries,
    ObjectApiClient,
    ObjectCommands,
    ObjectDto,
    ObjectEntity,
    ObjectEntityConfiguration,
    ObjectEntityFactory,
    ObjectFilter,
    ObjectMapper,
    ObjectModel,
    ObjectQueries,
    Queries,
    RestClient,
    RestClients,
    ApplicationServiceCollectionExtensions,
    InfrastructureServiceCollectionExtensions,
}

/// <summary>
/// Domain-driven design layer.
/// </summary>
internal enum DddLayer
{
    None,
    Application,
    Contracts,
    Domain,
    Host,
    Infrastructure,
    Integration,
}

/// <summary>
/// Path part.
/// </summary>
internal enum PathPart
{
    Abstractions,
    Api,
    Common,
    Controllers,
    /// <summary>
    /// DbName and Object are placeholders that PathString replaces with the database and object
    /// names; the other parts appear in paths under their own names.
    /// </summary>
    DbName,
    Features,
    Generic,
    Models,
    Object,
    Persistence,
    Querying,
    Rest,
}

/// <summary>
/// Name type.
/// </summary>
internal enum NameType
{
    Client,
    Commands,
    Configuration,
    Controller,
    Counter,
    DbContext,
    DbName,
    DomainModelName,
    DomainModelNamePlural,
    DtoName,
    Entity,
    EntityName,
    Factory,
    Filter,
    InterfacePrefix,
    Mapper,
    Model,
    /// <summary>
    /// Stands for the ObjectType's own member name.
    /// </summary>
    ObjectTypeName,
    Queries,
}
