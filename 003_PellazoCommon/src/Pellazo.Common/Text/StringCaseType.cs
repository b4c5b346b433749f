/*
 * Naming-case styles a string can be written in, such as snake or kebab.
 */
namespace Pellazo.Common.Text;

public enum StringCaseType {
    PascalCase,
    CamelCase,
    SnakeCase,
    ScreamingSnakeCase,
    KebabCase,
    TrainCase,
    DotCase,
}
