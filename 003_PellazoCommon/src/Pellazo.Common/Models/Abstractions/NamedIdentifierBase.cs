/*
 * Gives each instance a fresh Guid and a name, and copies both into a NamedIdentifier.
 */
namespace Pellazo.Common.Models.Abstractions;

public abstract class NamedIdentifierBase
{
    public Guid Guid { get; set; } = Guid.NewGuid();
    public string Name { get; set; } = string.Empty;

    public NamedIdentifier GetIdentifier()
    {
        return new NamedIdentifier(this.Guid, this.Name);
    }
}
