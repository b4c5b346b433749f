using System;

namespace Pellazo.Common.Models;

/// <summary>
/// Represents a local Identifier.
/// </summary>
/// <param name="Guid">The Uuid of the object.</param>
/// <param name="Name">The Name of the object.</param>
public sealed record NamedIdentifier(Guid Guid, string Name)
{
}
