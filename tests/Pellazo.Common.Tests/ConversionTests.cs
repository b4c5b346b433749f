/*
 * Tests for the conversion, mapping, type-classification and JSON serialization helpers, each
 * feeding fixed inputs to one helper family and asserting exact results, fallback defaults or
 * exception messages. The nested Person, Employee, Other and Map classes serve only as fixtures
 * for the mapper and serializer tests. The file round-trip test creates a temp folder and switches
 * the process's current directory into it, then restores the directory and deletes the folder in a
 * finally block.
 */
using System.Numerics;
using System.Runtime.Serialization;
using Pellazo.Common.Conversion;
using Pellazo.Common.Text.Json;

namespace Pellazo.Common.Tests;

public class ConversionTests
{
    [Fact]
    public void SafeConvert_FallsBackToDefaults()
    {
        Assert.Equal(42, SafeConvert.ToInt32("42"));
        // Unparsable, null and whitespace-only inputs all yield the supplied fallback instead of
        // throwing; without a fallback the helpers return null or Guid.Empty, as asserted below.
        Assert.Equal(7, SafeConvert.ToInt32("x", 7));
        Assert.Equal(3, SafeConvert.ToInt32(null, 3));
        Assert.Equal(5, SafeConvert.ToInt32("  ", 5));
        Assert.Null(SafeConvert.ToNullableInt32("x"));
        Assert.Equal(Guid.Empty, SafeConvert.ToGuid("no guid"));
        // ToParsable also accepts a non-string input, here the int 12, and still produces a long.
        Assert.Equal(12L, SafeConvert.ToParsable<long>(12));
        Assert.Equal(4, SafeConvert.ToParsable("x", 4));
    }

    [Theory]
    [InlineData("yes", true)]
    [InlineData("ON", true)]
    [InlineData("1", true)]
    [InlineData("True", true)]
    [InlineData("off", false)]
    [InlineData("0", false)]
    [InlineData("maybe", null)]
    [InlineData("", null)]
    public void SafeConvert_ToNullableBooleanReadsCommonWords(string value, bool? expected)
    {
        Assert.Equal(expected, SafeConvert.ToNullableBoolean(value));
        // The non-nullable overload must agree with the nullable one for recognised words and
        // return the passed default otherwise; for "maybe", expected is null, so expected ?? true
        // gives true.
        Assert.Equal(expected ?? true, SafeConvert.ToBoolean(value, true));
    }

    [Fact]
    public void StringConverter_ConvertsOrReturnsDefault()
    {
        Assert.Equal(12, StringConverter.ConvertFromString<int>("12"));
        // Enum parsing ignores case: lowercase "friday" maps to DayOfWeek.Friday.
        Assert.Equal(DayOfWeek.Friday, StringConverter.ConvertFromString<DayOfWeek>("friday"));
        // On failure the generic overload returns default(T), which is 0 for int. The Type-based
        // overload returns null, even for a value type like Guid.
        Assert.Equal(0, StringConverter.ConvertFromString<int>("x"));
        Assert.Null(StringConverter.ConvertFromString("x", typeof(Guid)));
        Assert.Equal("text", StringConverter.ConvertFromString<string>("text"));
    }

    /// <summary>
    /// Employee derives from Person, so MapTo can copy the inherited properties into it. Other
    /// shares only the name Id and is outside that chain, which leads to the InvalidCastException
    /// below.
    /// </summary>
    private class Person
    {
        public int Id { get; set; }
        public string? Name { get; set; }
        public int Age { get; set; }
    }

    private sealed class Employee : Person
    {
        public string? Team { get; set; }
    }

    private sealed class Other
    {
        public int Id { get; set; }
    }

    [Fact]
    public void ObjectMapper_CopiesMatchingPropertiesAlongInheritanceChain()
    {
        var employee = ObjectMapper.MapTo<Employee>(new Person { Id = 1, Name = "Ann", Age = 30 });
        // Team has no counterpart in the source type, so it keeps its default of null.
        Assert.Equal((1, "Ann", 30, null), (employee.Id, employee.Name, employee.Age, employee.Team));

        var ex = Assert.Throws<InvalidCastException>(() => ObjectMapper.CopyMatchingProperties(new Person(), new Other()));
        Assert.Equal("The inheritance chain is broken.", ex.Message);

        var target = new Person { Id = 1, Name = "Old", Age = 1 };
        // The named property acts as a key that must be equal on both objects; every other
        // matching property is overwritten.
        target.UpdateFrom(new Person { Id = 1, Name = "New", Age = 2 }, nameof(Person.Id));
        Assert.Equal(("New", 2), (target.Name, target.Age));
        // When the key differs (1 vs 2), UpdateFrom throws ArgumentException instead of copying
        // anything.
        Assert.Throws<ArgumentException>(() => target.UpdateFrom(new Person { Id = 2 }, nameof(Person.Id)));
    }

    [Theory]
    [InlineData(typeof(int), true, false, "int")]
    [InlineData(typeof(decimal?), true, false, "decimal?")]
    [InlineData(typeof(double), true, false, "double")]
    [InlineData(typeof(string), false, true, "string")]
    [InlineData(typeof(bool), false, false, "bool")]
    [InlineData(typeof(Guid?), false, false, "Guid?")]
    public void TypeExtensions_ClassifyAndName(Type type, bool numeric, bool isString, string name)
    {
        // decimal? counts as numeric, so nullable wrappers are unwrapped before classifying. Names
        // use C# keywords and a ? suffix for nullable types, while bool and Guid? are neither
        // numeric nor string.
        Assert.Equal((numeric, isString, name), (type.IsNumericType(), type.IsStringType(), type.CSharpTypeName()));
    }

    [Theory]
    [InlineData("nvarchar", LogicalType.String, typeof(string), "string")]
    [InlineData("bigint", LogicalType.Int64, typeof(long), "long")]
    [InlineData("uniqueidentifier", LogicalType.Guid, typeof(Guid), "Guid")]
    [InlineData("varbinary", LogicalType.ByteArray, typeof(byte[]), "byte[]")]
    [InlineData("geography", LogicalType.Unknown, typeof(object), "object")]
    public void LogicalType_MapsSqlServerTypes(string sqlType, LogicalType logical, Type clrType, string clrName)
    {
        // An unlisted type name such as geography falls back to LogicalType.Unknown, which maps to
        // object.
        var actual = LogicalTypeExtensions.GetSqlServerLogicalType(sqlType);

        Assert.Equal((logical, clrType, clrName), (actual, actual.GetClrType(), actual.GetClrTypeName()));
    }

    public sealed class Map
    {
        public string? Name { get; set; }
        public DayOfWeek Day { get; set; }
        public Vector3 Origin { get; set; }
        public Vector2 Size { get; set; }
        /// <summary>
        /// Cells, Origin and Size are the members whose serialization the round-trip and
        /// malformed-array tests check. Note is left null so that test 131 can confirm null
        /// properties are omitted.
        /// </summary>
        public int[,] Cells { get; set; } = new int[0, 0];
        public string? Note { get; set; }
    }

    [Fact]
    public async Task GenericSerializer_RoundTripsThroughFile()
    {
        var dir = Directory.CreateTempSubdirectory("pellazo-json-");
        var current = Environment.CurrentDirectory;
        try
        {
            // The sub folder does not exist yet, so SerializeAsync has to create missing
            // directories.
            var file = Path.Combine(dir.FullName, "sub", "map.json");
            var map = new Map { Name = "M", Day = DayOfWeek.Sunday, Origin = new Vector3(1, 2, 3), Size = new Vector2(4, 5), Cells = new[,] { { 1, 2 }, { 3, 4 } } };

            await GenericSerializer<Map>.SerializeAsync(file, map, useCache: false);
            var json = await File.ReadAllTextAsync(file);
            var read = GenericSerializer<Map>.Deserialize(file, useCache: false);

            // Enum values are written in lowercase and output is indented with a space after the
            // colon; the null Note property is left out entirely.
            Assert.Contains("\"day\": \"sunday\"", json);
            Assert.DoesNotContain("note", json);
            Assert.Equal((map.Name, map.Day, map.Origin, map.Size), (read.Name, read.Day, read.Origin, read.Size));
            Assert.Equal(map.Cells, read.Cells);
            // The string overloads of Serialize and Deserialize round-trip in memory without
            // touching a file.
            Assert.Equal(map.Origin, GenericSerializer<Map>.Deserialize(GenericSerializer<Map>.Serialize(map)).Origin);

            // A bare relative file name resolves against the current directory, so the directory
            // is switched to the temp folder and put back in finally before the folder is deleted.
            Environment.CurrentDirectory = dir.FullName;
            await GenericSerializer<Map>.SerializeAsync("map.json", map, useCache: false);
            Assert.True(File.Exists(Path.Combine(dir.FullName, "map.json")));
        }
        finally
        {
            Environment.CurrentDirectory = current;
            dir.Delete(recursive: true);
        }
    }

    [Fact]
    public void GenericSerializer_RejectsNullAndMalformedArrays()
    {
        // A JSON null root cannot become a Map, and the exception message names the target type.
        var ex = Assert.Throws<SerializationException>(() => GenericSerializer<Map>.Deserialize("null"));
        Assert.Contains(typeof(Map).ToString(), ex.Message);

        // Both a null inside a row and a flat array where rows are expected are rejected for the
        // int[,] property.
        Assert.Throws<SerializationException>(() => GenericSerializer<Map>.Deserialize("""{ "cells": [[1, null]] }"""));
        Assert.Throws<SerializationException>(() => GenericSerializer<Map>.Deserialize("""{ "cells": [1, 2] }"""));
    }
}
