/*
 * Builds the one JsonSerializerOptions instance read by every derived serializer. It uses
 * camel-case names matched without regard to case, includes public fields and omits nulls when
 * writing. Output is indented, enums are written as camel-case strings with integers still
 * accepted on read, and the int[,] and vector converters are added.
 */
using System.Numerics;
using System.Text.Json;
using System.Text.Json.Serialization;
using Pellazo.Common.Text.Json.Converters;

namespace Pellazo.Common.Text.Json;

public abstract class SerializerBase
{
    /// <summary>
    /// Created once when the type is first initialised and shared by all derived generic
    /// serializers.
    /// </summary>
    protected static readonly JsonSerializerOptions JsonSerializerOptions = CreateSerializerOptions();

    protected static JsonSerializerOptions CreateSerializerOptions()
    {
        var jsonSerializerOptions = new JsonSerializerOptions
        {
            Converters =
            {
                new Array2Converter<int>(),
                new JsonStringEnumConverter(JsonNamingPolicy.CamelCase, true),
                new Vector2Converter(),
                new Vector3Converter()
            },
            DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
            IncludeFields = true,
            PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
            PropertyNameCaseInsensitive = true,
            WriteIndented = true
        };
        jsonSerializerOptions.Converters.Add(new Array2Converter<int>());
        jsonSerializerOptions.Converters.Add(new Vector2Converter());
        jsonSerializerOptions.Converters.Add(new Vector3Converter());
        return jsonSerializerOptions;
    }
}
