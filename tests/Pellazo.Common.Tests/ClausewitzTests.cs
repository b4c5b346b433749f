/*
 * Exercises the Clausewitz text format: parsing into a document tree, typed queries, serializing
 * back to text, binding collections onto classes, and parse errors that carry a line and column.
 * ParseStatic and the instance Parse produce documents whose Query methods the tests read, and the
 * serializer and binder each start from a parsed tree. The error theory uses positions that count
 * lines and columns from 1.
 */
using Pellazo.Common.Models;
using Pellazo.Common.Text.Clausewitz;

namespace Pellazo.Common.Tests;

public class ClausewitzTests
{
    /// <summary>
    /// The sample holds a comment, a quoted string with escaped quotes, a dotted date, a decimal
    /// number, a yes flag, a "&gt;=" operator and a collection of bare tags.
    /// </summary>
    private const string Sample = """
        # comment line
        country = {
            tag = SWE
            name = "Kingdom \"of\" Sweden"
            capital = 1
            founded = 1523.6.6
            stability = 1.5
            is_monarchy = yes
            army >= 25
            ideas = { quality_ideas trade_ideas }
        }
        version = 3
        """;

    [Fact]
    public void ParseAndQuery_ReadsTypedValues()
    {
        var progress = new List<ProgressInfo>();
        var parser = new ClausewitzParser();
        // The handler is attached before Parse so that it receives every progress report of that
        // run.
        parser.ProgressChanged += (_, p) => progress.Add(p);

        var document = parser.Parse(Sample);
        var country = document.Query().RequireNamedCollection("country").Query();

        // Names returns only the top-level names, in document order, and the comment line adds no
        // entry.
        Assert.Equal(["country", "version"], document.Query().Names());
        Assert.Equal("SWE", country.RequireString("tag"));
        // The escaped quotes come back as plain quote characters in the value.
        Assert.Equal("Kingdom \"of\" Sweden", country.GetString("name"));
        Assert.Equal(1, country.GetInt32("capital"));
        // The year.month.day form "1523.6.6" reads as a DateTime.
        Assert.Equal(new DateTime(1523, 6, 6), country.GetDate("founded"));
        Assert.Equal(1.5, country.GetDouble("stability"));
        Assert.True(country.GetBoolean("is_monarchy"));
        // The operator is kept on the named value, so "army >= 25" does not read as an assignment.
        Assert.Equal(ClausewitzOperator.GreaterThanOrEqual, country.RequireNamedValue("army").Operator);
        Assert.Equal(["quality_ideas", "trade_ideas"], country.RequireNamedCollection("ideas").Query().Tags().Select(t => t.Value));
        // A Get method returns null for a missing name, unlike the Require methods, which throw.
        Assert.Null(country.GetInt32("missing"));
        Assert.NotEmpty(progress);
        // Every report uses the length of the input text as its maximum.
        Assert.All(progress, p => Assert.Equal(Sample.Length, p.Maximum));
        Assert.Equal("country", ClausewitzParser.PeekStatic(Sample));
    }

    [Fact]
    public void Serialize_WritesParsedTreeThatParsesToTheSameText()
    {
        // A two-space indent and "\n" line endings make the expected text below exact.
        var options = new ClausewitzSerializerOptions { Indent = "  ", NewLine = "\n" };

        var text = ClausewitzSerializer.Serialize(ClausewitzParser.ParseStatic(Sample), options);

        // Quotes inside the string are escaped again on output.
        Assert.StartsWith("country = {\n  tag = SWE\n  name = \"Kingdom \\\"of\\\" Sweden\"\n", text);
        // A nested collection is indented one more level, bare tags are written one per line, and
        // the output ends with a newline.
        Assert.Contains("  army >= 25\n  ideas = {\n    quality_ideas\n    trade_ideas\n  }\n}\nversion = 3\n", text);
        // Serializing the re-parsed output gives the same text again, so one serialize step
        // reaches a fixed point.
        Assert.Equal(text, ClausewitzSerializer.Serialize(ClausewitzParser.ParseStatic(text), options));
    }

    /// <summary>
    /// Name has no attribute, so the "name" entry binds to DisplayName and Name stays null.
    /// </summary>
    private sealed class Unit
    {
        public string? Name { get; set; }
        [ClausewitzName("name")] public string? DisplayName { get; set; }
        [ClausewitzName("max_strength")] public int MaxStrength { get; set; }
        [ClausewitzName("active")] public bool Active { get; set; }
        [ClausewitzName("speed")] public double Speed { get; set; }
        [ClausewitzName("start")] public DateTime Start { get; set; }
        [ClausewitzName("day")] public DayOfWeek Day { get; set; }
        [ClausewitzName("level")] public int? Level { get; set; }
        /// <summary>
        /// Repeated "tag" entries are collected into this list in their order.
        /// </summary>
        [ClausewitzName("tag")] public List<string> Tags { get; set; } = [];
        /// <summary>
        /// Traits has no setter, yet it is filled, so the binder adds to the existing list.
        /// </summary>
        [ClausewitzName("trait")] public List<string> Traits { get; } = [];
        [ClausewitzName("cost")] public Cost? Cost { get; set; }
        /// <summary>
        /// The modifier stays an unbound collection that can still be queried.
        /// </summary>
        [ClausewitzName("modifier")] public ClausewitzNamedCollection? Modifier { get; set; }
    }

    private sealed class Cost
    {
        [ClausewitzName("gold")] public decimal Gold { get; set; }
    }

    [Fact]
    public void Bind_ConvertsScalarsDefinesListsAndNestedObjects()
    {
        var document = ClausewitzParser.ParseStatic("""
            unit = {
                name = "Royal Guard"
                max_strength = 1200
                active = yes
                speed = 2.75
                start = 1618.5.23
                day = friday
                level = MAX_LEVEL
                tag = infantry
                tag = elite
                trait = brave
                cost = { gold = 12.5 }
                modifier = { morale = 1 }
            }
            """);

        // The dictionary supplies defines, and "MAX_LEVEL" resolves to 7 for the nullable Level.
        var unit = ClausewitzBinder.Bind<Unit>(document.Query().RequireNamedCollection("unit"), new Dictionary<string, int> { ["MAX_LEVEL"] = 7 });

        Assert.Null(unit.Name);
        Assert.Equal("Royal Guard", unit.DisplayName);
        Assert.Equal(1200, unit.MaxStrength);
        Assert.True(unit.Active);
        Assert.Equal(2.75, unit.Speed);
        Assert.Equal(new DateTime(1618, 5, 23), unit.Start);
        Assert.Equal(DayOfWeek.Friday, unit.Day);
        Assert.Equal(7, unit.Level);
        Assert.Equal(["infantry", "elite"], unit.Tags);
        Assert.Equal(["brave"], unit.Traits);
        Assert.Equal(12.5m, unit.Cost?.Gold);
        Assert.Equal(1, unit.Modifier?.Query().GetInt32("morale"));
    }

    /// <summary>
    /// "maybe" is not a boolean, "many" is not an integer, month 13 is not a valid date, and
    /// "someday" is no DayOfWeek member, which gives an ArgumentException instead of a
    /// FormatException.
    /// </summary>
    [Theory]
    [InlineData("active = maybe", typeof(FormatException))]
    [InlineData("max_strength = many", typeof(FormatException))]
    [InlineData("start = 1618.13.40", typeof(FormatException))]
    [InlineData("day = someday", typeof(ArgumentException))]
    public void Bind_RejectsValuesThatDoNotConvert(string entry, Type expected)
    {
        var collection = ClausewitzParser.ParseStatic($"unit = {{ {entry} }}").Query().RequireNamedCollection("unit");

        // ThrowsAny accepts any exception, and IsType then requires its exact type.
        Assert.IsType(expected, Assert.ThrowsAny<Exception>(() => ClausewitzBinder.Bind<Unit>(collection)));
    }

    [Theory]
    [InlineData("a = { { b = 1 } }", 1, 7, "Expected identifier or quoted string.")]
    [InlineData("{ 1 2 }", 1, 1, "Expected identifier or quoted string.")]
    [InlineData("a = 1\nb = {\n  c = 2\n", 4, 1, "Unexpected end of file inside collection 'b'.")]
    [InlineData("a = 1\r\nb =", 2, 4, "Expected scalar value or '{' after operator.")]
    [InlineData("a = 1\n  b = \"open", 2, 7, "Unterminated quoted string.")]
    [InlineData("a ! 1", 1, 3, "Unexpected '!'. Only '!=' is supported.")]
    public void Parse_ReportsErrorWithLineAndColumn(string content, int line, int column, string message)
    {
        var ex = Assert.Throws<ClausewitzParseException>(() => ClausewitzParser.ParseStatic(content));

        Assert.Equal((line, column, message), (ex.Line, ex.Column, ex.Message));
    }

    [Fact]
    public void Query_SingleAndRequireDistinguishMissingAndRepeatedNames()
    {
        // "x" and "c" each appear twice, which separates a missing name from a repeated one.
        var query = ClausewitzParser.ParseStatic("x = 1 x = 2 s = abc c = { } c = { }").Query();

        Assert.Null(query.SingleNamedValue("missing"));
        Assert.Null(query.SingleNamedCollection("missing"));
        // SingleNamedValue and SingleNamedCollection return null for a missing name but throw when
        // the name repeats.
        Assert.Throws<InvalidOperationException>(() => query.SingleNamedValue("x"));
        Assert.Throws<InvalidOperationException>(() => query.SingleNamedCollection("c"));
        // GetInt32 still returns the first value, 1, for the repeated "x".
        Assert.Equal(1, query.GetInt32("x"));
        // A value that does not convert throws FormatException instead of returning null.
        Assert.Throws<FormatException>(() => query.GetInt32("s"));
        Assert.Throws<FormatException>(() => query.GetBoolean("s"));
        Assert.Throws<KeyNotFoundException>(() => query.RequireString("missing"));
    }
}
