/*
 * Attribute-inclusion modes, with Ignore as the default zero value.
 */
namespace Pellazo.Common.Reflection;

public enum IncludeAttributeMode {
    Ignore = 0,
    Any = 1,
}
