/*
 * Reads and writes Vector2 as a JSON object with x and y members, e.g. {"x":1.5,"y":-2}. Missing
 * members stay 0, and unknown ones are skipped.
 */
using System.Numerics;
using System.Text.Json;
using System.Text.Json.Serialization;
using Pellazo.Common.Factories;

namespace Pellazo.Common.Text.Json.Converters;

public sealed class Vector2Converter : JsonConverter<Vector2>
{
    public override Vector2 Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        Exceptions.ThrowIfMismatch(JsonTokenType.StartObject, reader.TokenType);

        float x = 0;
        float y = 0;
        while (reader.Read())
        {
            if (reader.TokenType is JsonTokenType.EndObject)
            {
                return new(x, y);
            }
            // Anything other than a property name between members throws; the Read that follows
            // moves onto the value, so GetSingle or Skip then consumes it.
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
                default:
                    reader.Skip();
                    break;
            }
        }
        // Reached only when the reader runs out before the closing brace, as with truncated input.
        throw Exceptions.IncompleteJson(typeToConvert);
    }

    public override void Write(Utf8JsonWriter writer, Vector2 value, JsonSerializerOptions options)
    {
        writer.WriteStartObject();
        writer.WriteNumber("x", value.X);
        writer.WriteNumber("y", value.Y);
        writer.WriteEndObject();
    }
}
