/*
 * Overrides the entry name that ClausewitzBinder looks up for a property.
 */
namespace Pellazo.Common.Text.Clausewitz;

[AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
public sealed class ClausewitzNameAttribute(string name) : Attribute
{
    public string Name { get; } = name;
}
