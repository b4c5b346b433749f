/*
 * Serializes values of one type T to JSON strings, streams or files, using the options shared
 * through SerializerBase. File operations can go through a cache kept per T and keyed by path: a
 * write stores the value before touching the file, and a read returns a cached value without
 * opening it. The synchronous file methods block on the async ones, so both follow one flow.
 */
using System.Collections.Concurrent;
using System.Text.Json;
using Pellazo.Common.Factories;
using Pellazo.Common.IO;

namespace Pellazo.Common.Text.Json;

public class GenericSerializer<T> : SerializerBase
{
    public static string Serialize(T value)
    {
        return JsonSerializer.Serialize(value, JsonSerializerOptions);
    }

    public static void Serialize(Stream stream, T value)
    {
        JsonSerializer.Serialize(stream, value, JsonSerializerOptions);
    }

    public static void Serialize(string file, T value, bool useCache = true)
    {
        Serialize(file, value, useCache, SerializeToStreamAsync);
    }

    public static Task SerializeAsync(string file, T value, bool useCache = true)
    {
        return SerializeAsync(file, value, useCache, SerializeToStreamAsync);
    }

    public static T Deserialize(string json)
    {
        var value = JsonSerializer.Deserialize<T>(json, JsonSerializerOptions);
        // A JSON null literal yields null here, and it is turned into an exception so that callers
        // never receive null.
        return value ?? throw Exceptions.DeserializationOfTypeFailed(typeof(T));
    }

    public static T Deserialize(Stream stream)
    {
        var value = JsonSerializer.Deserialize<T>(stream, JsonSerializerOptions);
        return value ?? throw Exceptions.DeserializationOfTypeFailed(typeof(T));
    }

    public static T Deserialize(string file, bool useCache = true)
    {
        return Deserialize(file, useCache, DeserializeFromStream);
    }

    public static Task<T> DeserializeAsync(string file, bool useCache = true)
    {
        return DeserializeAsync(file, useCache, DeserializeFromStreamAsync);
    }

    protected static void Serialize(string filePath, T value, bool useCache, Func<Stream, T, Task> serializeAsync)
    {
        // Blocks the calling thread until the async write completes.
        SerializeAsync(filePath, value, useCache, serializeAsync).GetAwaiter().GetResult();
    }

    protected static async Task SerializeAsync(string filePath, T value, bool useCache, Func<Stream, T, Task> serializeAsync)
    {
        if (useCache)
        {
            // The cache is set before the file is opened, so a write that then fails still leaves
            // this value cached.
            FileCache[filePath] = value;
        }

        await using var stream = filePath.CreateFile();
        await serializeAsync(stream, value).ConfigureAwait(false);
    }

    protected static T Deserialize(string filePath, bool useCache, Func<Stream, T> deserialize)
    {
        // Wraps the synchronous deserializer in a completed task so that it can share the async
        // caching path.
        return DeserializeAsync(filePath, useCache, s => Task.FromResult(deserialize(s))).GetAwaiter().GetResult();
    }

    protected static async Task<T> DeserializeAsync(string filePath, bool useCache, Func<Stream, Task<T>> deserializeAsync)
    {
        // A cache hit returns the stored instance itself, so every caller that reads the same path
        // shares one object.
        if (useCache && FileCache.TryGetValue(filePath, out var value))
        {
            return value;
        }

        await using var stream = filePath.OpenRead();
        var result = await deserializeAsync(stream).ConfigureAwait(false);

        if (useCache)
        {
            FileCache[filePath] = result;
        }

        return result;
    }

    private static async Task SerializeToStreamAsync(Stream stream, T value)
    {
        await JsonSerializer.SerializeAsync(stream, value, JsonSerializerOptions).ConfigureAwait(false);
        await stream.FlushAsync().ConfigureAwait(false);
    }

    private static T DeserializeFromStream(Stream stream)
    {
        var value = JsonSerializer.Deserialize<T>(stream, JsonSerializerOptions);
        return value ?? throw Exceptions.DeserializationOfTypeFailed(typeof(T));
    }

    private static async Task<T> DeserializeFromStreamAsync(Stream stream)
    {
        var value = await JsonSerializer.DeserializeAsync<T>(stream, JsonSerializerOptions).ConfigureAwait(false);
        return value ?? throw Exceptions.DeserializationOfTypeFailed(typeof(T));
    }

    /// <summary>
    /// Static per closed generic type, so each T has its own cache. Keys are path strings as given,
    /// so two spellings of one file are cached separately.
    /// </summary>
    protected static readonly ConcurrentDictionary<string, T> FileCache = new();
}
