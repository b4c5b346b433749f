using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Text.Json;

namespace Pellazo.Common.Factories
{
    public static class Exceptions
    {
        /// <summary>
        /// Creates an exception for when a JSON object fails to deserialize to the specified type.
        /// </summary>
        /// <param name="type">The type that failed to deserialize.</param>
        /// <returns>A <see cref="SerializationException"/> with details about the deserialization failure.</returns>
        public static SerializationException DeserializationOfTypeFailed(Type type)
            => new(string.Format(Resources.Localization.E0001DeserializationOfTypeFailed0, type));

        /// <summary>
        /// Creates an exception for when an expected number of items doesn't match the actual count.
        /// </summary>
        /// <param name="expected">The expected number of items.</param>
        /// <param name="actual">The actual number of items found.</param>
        /// <returns>An <see cref="Exception"/> describing the count mismatch.</returns>
        public static Exception ExpectedItemCount(int expected, int actual)
            => new(string.Format(Resources.Localization.E0002ExpectedItemCount01, expected, actual));

        /// <summary>
        /// Creates an exception for when the JSON deserializer encounters an unexpected token type.
        /// </summary>
        /// <param name="expected">The expected <see cref="JsonTokenType"/>.</param>
        /// <param name="actual">The actual <see cref="JsonTokenType"/> that was encountered.</param>
        /// <returns>A <see cref="SerializationException"/> describing the token type mismatch.</returns>
        public static SerializationException ExpectedJsonTokenType(JsonTokenType expected, JsonTokenType actual)
            => new(string.Format(Resources.Localization.E0003ExpectedJsonTokenType01, expected, actual));

        /// <summary>
        /// Gets an exception for when a null value is encountered in a non-nullable array element during JSON serialization.
        /// </summary>
        public static SerializationException NullValueInNonNullableArrayElement
            => new(Resources.Localization.E0004NullValueInNonNullableArrayElement);

        /// <summary>
        /// Creates an exception for when JSON data is received in an incomplete or truncated state.
        /// </summary>
        /// <param name="type">The type being deserialized when the issue occurred.</param>
        /// <returns>A <see cref="SerializationException"/> indicating incomplete JSON data.</returns>
        public static SerializationException IncompleteJson(Type type)
            => new(string.Format(Resources.Localization.E0005IncompleteJson0, type));

        /// <summary>
        /// Creates an exception for when an index falls outside the valid range.
        /// </summary>
        /// <param name="min">The minimum valid index value.</param>
        /// <param name="max">The maximum valid index value.</param>
        /// <param name="actual">The actual index value that was provided.</param>
        /// <returns>An <see cref="ArgumentOutOfRangeException"/> describing the range violation.</returns>
        public static ArgumentOutOfRangeException IndexOutOfRange(int min, int max, int actual)
            => new(null, string.Format(Resources.Localization.E0006IndexOutOfRange012, min, max, actual));

        /// <summary>
        /// Creates an exception for when an operation expects a specific type but encounters another type.
        /// </summary>
        /// <param name="type1">The expected type.</param>
        /// <param name="type2">The actual type that was encountered.</param>
        /// <returns>An <see cref="InvalidOperationException"/> describing the type mismatch.</returns>
        public static InvalidOperationException TypeMismatch(Type type1, Type type2)
            => new(string.Format(Resources.Localization.E0007TypeMismatch01, type1, type2));

        /// <summary>
        /// Creates an exception for when a string cannot be parsed in the expected Min||Max format.
        /// </summary>
        /// <param name="source">The source string that failed to parse.</param>
        /// <param name="separator">The expected separator character between min and max values.</param>
        /// <returns>A <see cref="FormatException"/> describing the expected format.</returns>
        public static FormatException MinMaxFormat(string source, char separator)
            => new(string.Format(Resources.Localization.E0008MinMaxFormat01, source, separator));

        /// <summary>
        /// Gets an exception for when an XamlRoot was not provided.
        /// </summary>
        public static InvalidOperationException XamlRootProviderNotSet
            => new(Resources.Localization.E0009XamlRootProviderNotSet);

        /// <summary>
        /// Gets an exception for when a window handle is not initialized.
        /// </summary>
        public static InvalidOperationException WindowHandleNotInitialized
            => new(Resources.Localization.E0010WindowHandleNotInitialized);

        /// <summary>
        /// Gets an exception for when an inheritance chain is broken.
        /// </summary>
        public static InvalidCastException InheritanceChainBroken
            => new(Resources.Localization.E0011InheritanceChainBroken);

        /// <summary>
        /// Creates an exception for when a value mismatch is detected for a property.
        /// </summary>
        /// <param name="propertyName">The name of the property that has mismatched values.</param>
        /// <param name="value1">The first value encountered.</param>
        /// <param name="value2">The second value encountered.</param>
        /// <returns>An <see cref="ArgumentException"/> describing the value mismatch.</returns>
        public static ArgumentException KeyMismatch(string propertyName, object value1, object value2)
            => new(string.Format(Resources.Localization.E0012KeyMismatch012, propertyName, value1, value2));

        /// <summary>
        /// Creates an exception for when a string argument is null, empty, or consists only of white-space characters.
        /// </summary>
        /// <param name="parameterName">The name of the argument being validated.</param>
        /// <param name="callerName">The source of the argument being validated.</param>
        /// <returns>An <see cref="ArgumentException"/> for the specific combination source and parameter.</returns>
        public static ArgumentException NullOrWhiteSpace(string parameterName, string callerName)
            => new(string.Format(Resources.Localization.E0013NullOrWhitespace01, parameterName, callerName), parameterName);

        /// <summary>
        /// Creates an exception for when an HTTP request fails.
        /// </summary>
        /// <param name="response">The HTTP response message that indicates failure.</param>
        /// <returns>An <see cref="HttpRequestException"/> containing the status code and error message.</returns>
        public static HttpRequestException HttpRequestFailed(HttpResponseMessage response)
            => new(string.Format(Resources.Localization.E0014HttpRequestFailed01, (int)response.StatusCode, response.ReasonPhrase), null, response.StatusCode);

        /// <summary>
        /// Creates an exception for when an object graph's depth exceeds the configured maximum.
        /// </summary>
        /// <param name="maxDepth">The maximum allowed depth that was exceeded.</param>
        /// <returns>An <see cref="InvalidOperationException"/> describing the depth limit violation.</returns>
        public static InvalidOperationException ObjectGraphTooDeep(int maxDepth)
            => new(string.Format(Resources.Localization.E0015ObjectGraphTooDeep0, maxDepth));

        /// <summary>
        /// Creates an exception for when a value is not found in a collection.
        /// </summary>
        /// <param name="value">The value that was not found.</param>
        /// <returns>A <see cref="KeyNotFoundException"/> describing the missing value.</returns>
        public static KeyNotFoundException ElementNotFound(object value)
            => new(string.Format(Resources.Localization.E0016ElementNotFound0, value));

        /// <summary>
        /// Creates an argument exception for when a provided value is not of the expected type.
        /// </summary>
        /// <param name="type">The expected type name.</param>
        /// <param name="paramName">The parameter name that must be of the specified type.</param>
        /// <returns>An <see cref="ArgumentException"/> indicating the type requirement.</returns>
        public static ArgumentException MustBeAType(string type, string paramName)
            => new(string.Format(Resources.Localization.E0017MustBeAType0, type), paramName);

        /// <summary>
        /// Gets an exception for when a plugin must be initialized.
        /// </summary>
        public static InvalidOperationException PluginNotInitialized
            => new(Resources.Localization.E0018PluginNotInitialized);

        /// <summary>
        /// Gets an exception for when no profile is selected.
        /// </summary>
        public static InvalidOperationException NoProfileSelected
            => new(Resources.Localization.E0019NoProfileSelected);

        /// <summary>
        /// Gets an exception for when no option is selected.
        /// </summary>
        public static ArgumentException NoOptionSelected
            => new(Resources.Localization.E0020NoOptionSelected);

        /// <summary>
        /// Creates an exception for when a parameter value is below the required minimum.
        /// </summary>
        /// <param name="parameter">The name of the parameter that violated the minimum.</param>
        /// <param name="minimum">The minimum value that the parameter must meet or exceed.</param>
        /// <returns>An <see cref="ArgumentOutOfRangeException"/> indicating the minimum constraint violation.</returns>
        public static ArgumentOutOfRangeException MinimumNotMet(string parameter, int minimum)
            => new(null, string.Format(Resources.Localization.E0021MinimumNotMet01, parameter, minimum));

        /// <summary>
        /// Creates an exception for when an enum value is out of range and not supported.
        /// </summary>
        /// <param name="enumName">The name of the enum type.</param>
        /// <param name="value">The out-of-range enum value that was encountered.</param>
        /// <returns>A <see cref="NotSupportedException"/> describing the enum must be in range.</returns>
        public static NotSupportedException EnumValueNotSupported(string enumName, object value)
            => new(string.Format(Resources.Localization.E0022EnumValueNotSupported01, enumName, value));

        /// <summary>
        /// Creates an exception for when a connection string cannot be found by name.
        /// </summary>
        /// <param name="name">The name of the connection string that was not found.</param>
        /// <returns>A new instance of <see cref="KeyNotFoundException"/> indicating the missing connection string.</returns>
        public static KeyNotFoundException ConnectionStringNotFound(string name)
            => new(string.Format(Resources.Localization.E0023ConnectionStringNotFound0, name));

        /// <summary>
        /// Gets an exception for when the ViewModel namespace cannot be resolved to an assembly.
        /// </summary>
        public static Exception ViewModelNamespaceResolutionFailed
            => new(Resources.Localization.E0024ViewModelNamespaceResolutionFailed);

        /// <summary>
        /// Creates an exception for when a host name cannot be resolved as a valid hostname.
        /// </summary>
        /// <param name="name">The hostname that could not be resolved.</param>
        /// <returns>An <see cref="InvalidOperationException"/> describing the resolution failure.</returns>
        public static InvalidOperationException CouldNotResolveHost(string name)
            => new(string.Format(Resources.Localization.E0025CouldNotResolveHost0, name));

        /// <summary>
        /// Creates an exception for when an item of the specified type is not found by the given primary key value.
        /// </summary>
        /// <param name="type">The name of the type that was not found.</param>
        /// <param name="value">The primary key value used to search for the item.</param>
        /// <returns>A <see cref="KeyNotFoundException"/> indicating the item was not found.</returns>
        public static KeyNotFoundException ItemNotFound(string type, object value)
            => new(string.Format(Resources.Localization.E0026ItemNotFound01, type, value));

        /// <summary>
        /// Creates an exception for when an item of the specified type could not be created.
        /// </summary>
        /// <param name="type">The name of the type that could not be created.</param>
        /// <returns>An <see cref="Exception"/> describing the creation failure.</returns>
        public static Exception ItemNotCreated(string type)
            => new(string.Format(Resources.Localization.E0027ItemNotCreated0, type));

        /// <summary>
        /// Creates an exception for when an item of the specified type could not be updated.
        /// </summary>
        /// <param name="type">The name of the type that could not be updated.</param>
        /// <returns>An <see cref="Exception"/> describing the update failure.</returns>
        public static Exception ItemNotUpdated(string type)
            => new(string.Format(Resources.Localization.E0028ItemNotUpdated0, type));

        /// <summary>
        /// Gets an exception for when the user's identity GUID cannot be retrieved.
        /// </summary>
        public static Exception FailedToRetrieveIdentityGuid
            => new(Resources.Localization.E0029FailedToRetrieveIdentityGuid);

        /// <summary>
        /// Creates an exception for when an expected property was not found on a type.
        /// </summary>
        /// <param name="propertyName">The name of the property that could not be found.</param>
        /// <returns>A <see cref="KeyNotFoundException"/> indicating the missing property.</returns>
        public static KeyNotFoundException PropertyNotFound(string propertyName)
            => new(string.Format(Resources.Localization.E0030PropertyNotFound0, propertyName));

        /// <summary>
        /// Creates an exception for when a string value could not be parsed into the specified type.
        /// </summary>
        /// <param name="value">The string value that failed to parse.</param>
        /// <param name="typeName">The name of the type the value was being parsed into.</param>
        /// <returns>A <see cref="FormatException"/> describing the parse failure.</returns>
        public static FormatException ParseFailed(string value, string typeName)
            => new(string.Format(Resources.Localization.E0031ParseFailed01, value, typeName));

        /// <summary>
        /// Creates an exception for when an item of the specified type could not be deleted.
        /// </summary>
        /// <param name="type">The name of the type that could not be deleted.</param>
        /// <param name="value">The primary key value of the item that failed to delete.</param>
        /// <returns>An <see cref="Exception"/> describing the deletion failure.</returns>
        public static Exception ItemNotDeleted(string type, object value)
            => new(string.Format(Resources.Localization.E0032ItemNotDeleted01, type, value));

        /// <summary>
        /// Creates an exception for when an operation is not allowed because it spans multiple tenants.
        /// </summary>
        /// <param name="objectGuid">The GUID of the object that belongs to a different tenant.</param>
        /// <param name="tenantGuid">The GUID of the tenant being accessed.</param>
        /// <returns>An <see cref="UnauthorizedAccessException"/> describing the tenant boundary violation.</returns>
        public static UnauthorizedAccessException WrongTenant(Guid objectGuid, Guid tenantGuid)
            => new(string.Format(Resources.Localization.E0033WrongTenant01, objectGuid, tenantGuid));

        /// <summary>
        /// Creates an exception for when an operation requires a specific membership role that the user does not have.
        /// </summary>
        /// <param name="roleName">The name of the required role.</param>
        /// <returns>An <see cref="UnauthorizedAccessException"/> describing the insufficient role.</returns>
        public static UnauthorizedAccessException InsufficientRole(string roleName)
            => new(string.Format(Resources.Localization.E0034InsufficientRole0, roleName));

        /// <summary>
        /// Creates an exception for when a method argument that must not be null is not provided.
        /// </summary>
        /// <param name="valueName">The name of the value that must not be null.</param>
        /// <returns>An <see cref="ArgumentNullException"/> describing the null constraint violation.</returns>
        public static ArgumentNullException ValueMustNotBeNull(string valueName)
            => new(null, string.Format(Resources.Localization.E0035ValueMustNotBeNull0, valueName));

        /// <summary>
        /// Creates an exception for when a size exceeds a configured maximum file size.
        /// </summary>
        /// <param name="maximum">The maximum allowed size in bytes.</param>
        /// <returns>An <see cref="Exception"/> indicating the size exceeded the maximum allowed size.</returns>
        public static Exception FileSizeExceeded(long maximum)
            => new(string.Format(Resources.Localization.E0036FileSizeExceeded0, maximum));

        /// <summary>
        /// Creates an exception for when two objects are expected to be related but are not.
        /// </summary>
        /// <param name="obj1">The first object involved in the relation check.</param>
        /// <param name="obj2">The second object involved in the relation check.</param>
        /// <returns>An <see cref="Exception"/> describing the missing relationship.</returns>
        public static Exception ObjectNotRelatedToObject(object obj1, object obj2)
            => new(string.Format(Resources.Localization.E0037ObjectNotRelatedToObject01, obj1, obj2));

        /// <summary>
        /// Creates an exception for when a type parameter cannot be null.
        /// </summary>
        /// <param name="typeName">The name of the type that cannot be null.</param>
        /// <returns>An <see cref="ArgumentNullException"/> describing the null type constraint violation.</returns>
        public static ArgumentNullException TypeCannotBeNull(string typeName)
            => new(null, string.Format(Resources.Localization.E0038TypeCannotBeNull0, typeName));

        /// <summary>
        /// Creates an exception for when a value cannot be parsed or converted to the specified type.
        /// </summary>
        /// <param name="value">The value that failed to convert.</param>
        /// <param name="typeName">The name of the target type.</param>
        /// <param name="innerException">An optional inner exception with additional failure details.</param>
        /// <returns>A <see cref="FormatException"/> describing the type conversion failure.</returns>
        public static FormatException ValueIsNotType(object value, string typeName, Exception? innerException = null)
            => new(string.Format(Resources.Localization.E0039ValueIsNotType01, value, typeName), innerException);

        /// <summary>
        /// Gets an exception for when an email message is missing a From address.
        /// </summary>
        public static Exception EmailMustHaveFrom
            => new(Resources.Localization.E0040EmailMustHaveFrom);

        /// <summary>
        /// Gets an exception for when an email message is missing a To address.
        /// </summary>
        public static Exception EmailMustHaveTo
            => new(Resources.Localization.E0041EmailMustHaveTo);

        /// <summary>
        /// Throws an exception if the specified boolean value is false.
        /// </summary>
        /// <param name="value">The boolean value to test.</param>
        /// <param name="message">The message to include in the exception if the boolean value is false.</param>
        /// <exception cref="Exception">A general exception containing the specified message is thrown if the value is false.</exception>
        public static void ThrowIfFalse(bool value, string message)
        {
            // This throws the base Exception type with the caller's message as given, not a
            // localized text. Handlers that catch only specific exception types will not catch it;
            // only a catch of Exception will.
            if (!value)
                throw new Exception(message);
        }

        /// <summary>
        /// Throws an exception if the expected and actual item counts do not match.
        /// </summary>
        /// <param name="expected">The expected number of items.</param>
        /// <param name="actual">The actual number of items.</param>
        public static void ThrowIfMismatch(int expected, int actual)
        {
            // This passes only when the counts are exactly equal, including both being zero.
            // Negative values are compared as given, with no range check. A mismatch throws a
            // plain Exception from ExpectedItemCount, so a catch for SerializationException will
            // not see it.
            if (expected != actual)
                throw ExpectedItemCount(expected, actual);
        }

        /// <summary>
        /// Throws an exception if the expected and actual JSON token types do not match.
        /// </summary>
        /// <param name="expected">The expected JSON token type.</param>
        /// <param name="actual">The actual JSON token type.</param>
        public static void ThrowIfMismatch(JsonTokenType expected, JsonTokenType actual)
        {
            // This is the overload for JSON token checks, used to validate what a Utf8JsonReader
            // is positioned on. The message includes both enum values, so a mismatch such as
            // StartObject against StartArray shows in the text. Unlike the count overload, a
            // mismatch here throws SerializationException.
            if (expected != actual)
                throw ExpectedJsonTokenType(expected, actual);
        }

        /// <summary>
        /// Throws an exception if the specified integer value is outside the given range.
        /// </summary>
        /// <param name="min">The minimum allowable value.</param>
        /// <param name="max">The maximum allowable value.</param>
        /// <param name="actual">The actual value to check.</param>
        /// <exception cref="ArgumentOutOfRangeException">Thrown when <paramref name="actual"/> is less than <paramref name="min"/> or greater than <paramref name="max"/>.</exception>
        public static void ThrowIfOutOfRange(int min, int max, int actual)
        {
            // Both bounds are inclusive. With min 0 and max 5, the values 0 and 5 pass, while -1
            // and 6 throw. If min is greater than max, every value throws. The resulting
            // ArgumentOutOfRangeException has a null ParamName; the range appears only in the
            // message.
            if (actual < min || actual > max)
                throw IndexOutOfRange(min, max, actual);
        }

        /// <summary>
        /// Throws an exception if the specified string is null, empty, or consists only of white-space characters.
        /// </summary>
        /// <param name="input">The string to validate.</param>
        /// <param name="parameterName">The name of the parameter being validated. Captured automatically.</param>
        /// <param name="callerName">The name of the calling method. Captured automatically.</param>
        /// <exception cref="ArgumentException">Thrown when <paramref name="input"/> is null, empty, or consists only of white-space characters.</exception>
        public static void ThrowIfNullOrWhiteSpace([NotNull] string? input, [CallerArgumentExpression("input")] string? parameterName = null, [CallerMemberName] string? callerName = null)
        {
            // When the optional arguments are omitted, the compiler fills them in. parameterName
            // receives the source text of the argument as written, for example "options.Name", and
            // callerName receives the calling member. Because of [NotNull], flow analysis treats
            // input as non-null after a normal return. Empty text and text made only of white
            // space, such as "  \t", throw just as null does. If a caller passes null explicitly
            // for the optional arguments, the ArgumentException gets a null ParamName.
            if (string.IsNullOrWhiteSpace(input))
                throw NullOrWhiteSpace(parameterName!, callerName!);
        }

        /// <summary>
        /// Throws an exception if the specified size exceeds the maximum allowed size.
        /// </summary>
        /// <param name="actual">The actual size in bytes to check.</param>
        /// <param name="maximum">The maximum allowed size in bytes.</param>
        /// <exception cref="Exception">Thrown when the size exceeds the maximum allowed size.</exception>
        public static void ThrowIfExceeds(long actual, long maximum)
        {
            // Only a size strictly greater than the maximum throws. With a maximum of 1048576, an
            // actual size of 1048576 passes and 1048577 throws. The message reports only the
            // maximum, not the actual size. The thrown type is plain Exception.
            if (actual > maximum)
                throw FileSizeExceeded(maximum);
        }
    }
}
