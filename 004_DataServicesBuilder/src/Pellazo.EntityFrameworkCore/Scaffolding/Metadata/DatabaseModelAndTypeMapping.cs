using Microsoft.EntityFrameworkCore.Scaffolding.Metadata;
using Microsoft.EntityFrameworkCore.Storage;

namespace Pellazo.EntityFrameworkCore.Scaffolding.Metadata;

/// <summary>
/// A database model read from a database, with the type mapping source of its provider.
/// </summary>
/// <param name="DatabaseModel">The database model; its tables may be removed before generation.</param>
/// <param name="TypeMappingSource">The provider's mapping between store types and CLR types.</param>
public sealed record DatabaseModelAndTypeMapping(DatabaseModel DatabaseModel, IRelationalTypeMappingSource TypeMappingSource);
