/*
 * Converts rectangular two-dimensional arrays to and from JSON as an array of row arrays, for
 * example [[1,2],[3,4]] for a 2×2 array. Reading first collects each row into a list of arrays,
 * then copies them into a T[,] once the row count and width are known. Elements are read and
 * written by the converter the options hold for T.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using Pellazo.Common.Factories;

namespace Pellazo.Common.Text.Json.Converters;

public sealed class Array2Converter<T> : JsonConverter<T[,]>
{
    public override T[,] Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        Exceptions.ThrowIfMismatch(JsonTokenType.StartArray, reader.TokenType);
        var rows = new List<T[]>();
        // Fetched once per call and reused for every element; the cast throws if the options
        // resolve T to a converter that is not a JsonConverter<T>.
        var converter = (JsonConverter<T>)options.GetConverter(typeof(T));
        while (reader.Read() && reader.TokenType is not JsonTokenType.EndArray)
        {
            Exceptions.ThrowIfMismatch(JsonTokenType.StartArray, reader.TokenType);
            var row = new List<T>();
            while (reader.Read() && reader.TokenType is not JsonTokenType.EndArray)
            {
                T value;
                if (reader.TokenType is JsonTokenType.Null)
                {
                    // Null is accepted only where default(T) is null, meaning reference or
                    // nullable element types; for int elements, [[1,null]] throws.
                    if (default(T) is not null)
                    {
                        throw Exceptions.NullValueInNonNullableArrayElement;
                    }

                    value = default!;
                }
                else
                {
                    value = converter.Read(ref reader, typeof(T), options)!;
                }
                row.Add(value);
            }
            rows.Add(row.ToArray());
        }

        var rowCount = rows.Count;
        // The first row sets the width, and an empty outer array gives a 0×0 result.
        var columnCount = rowCount > 0 ? rows[0].Length : 0;
        var result = new T[rowCount, columnCount];
        for (var row = 0; row < rowCount; row++)
        {
            // Ragged input such as [[1,2],[3]] fails here, because row 1 has length 1 against a
            // width of 2.
            Exceptions.ThrowIfMismatch(columnCount, rows[row].Length);
            for (var column = 0; column < columnCount; column++)
            {
                result[row, column] = rows[row][column];
            }
        }
        return result;
    }

    public override void Write(Utf8JsonWriter writer, T[,] value, JsonSerializerOptions options)
    {
        var converter = (JsonConverter<T>)options.GetConverter(typeof(T));
        var rowCount = value.GetLength(0);
        var columnCount = value.GetLength(1);
        writer.WriteStartArray();
        for (var row = 0; row < rowCount; row++)
        {
            writer.WriteStartArray();
            for (var column = 0; column < columnCount; column++)
            {
                converter.Write(writer, value[row, column], options);
            }
            writer.WriteEndArray();
        }
        writer.WriteEndArray();
    }
}
