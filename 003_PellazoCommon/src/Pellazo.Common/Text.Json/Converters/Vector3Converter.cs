/*
 * Reads and writes Vector3 as a JSON object with x, y and z members, e.g. {"x":1,"y":2,"z":3},
 * with names matched in either case. Missing members stay 0, and unknown members, nested values
 * included, are skipped whole.
 */
using System.Numerics;
using System.Text.Json;
using System.Text.Json.Serialization;
using Pellazo.Common.Factories;

namespace Pellazo.Common.Text.Json.Converters;

public sealed class Vector3Converter : JsonConverter<Vector3>
{
    public override Vector3 Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        Exceptions.ThrowIfMismatch(JsonTokenType.StartObject, reader.TokenType);

        float x = 0;
        float y = 0;
        float z = 0;
        // Each pass handles one property; returning on EndObject leaves the reader on the closing
        // brace, which is where a JsonConverter must stop.
        while (reader.Read())
        {
            if (reader.TokenType is JsonTokenType.EndObject)
            {
                return new(x, y, z);
            }
            Exceptions.ThrowIfMismatch(JsonTokenType.PropertyName, reader.TokenType);
            var propertyName = reader.GetString();
            reader.Read();
            switch (propertyName)
            {
                case "x" or "X":
                    x = reader.GetSingle();
                    break;
                case "y" or "Y":
                    y = reader.GetSingle();
                    break;
                case "z" or "Z":
                    z = reader.GetSingle();
                    break;
                default:
                    reader.Skip();
                    break;
            }
        }
        // Thrown when the input ends before the object closes.
        throw Exceptions.IncompleteJson(typeToConvert);
    }

    public override void Write(Utf8JsonWriter writer, Vector3 value, JsonSerializerOptions options)
    {
        writer.WriteStartObject();
        writer.WriteNumber("x", value.X);
        writer.WriteNumber("y", value.Y);
        writer.WriteNumber("z", value.Z);
        writer.WriteEndObject();
    }
}
