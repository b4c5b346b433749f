/*
 * Tests for the text, validation, exception-factory, enum, paging and console-input helpers. Most
 * are table-driven theories pairing an input with the exact expected output or message, so changes
 * to resource texts or word-splitting rules fail here. The console test swaps Console.In and
 * Console.Out for string-backed readers and writers and restores them in finally.
 */
using System.Runtime.Serialization;
using Pellazo.Common.Enums;
using Pellazo.Common.Factories;
using Pellazo.Common.IO;
using Pellazo.Common.Querying;
using Pellazo.Common.Text;
using Pellazo.Common.Validation;
using V = Pellazo.Common.Validation.StringValidator.ValidationType;

namespace Pellazo.Common.Tests;

public class TextTests
{
    [Theory]
    [InlineData("CustomerId", StringCaseType.KebabCase, "customer-id")]
    [InlineData("CustomerId", StringCaseType.CamelCase, "customerId")]
    [InlineData("customer_id", StringCaseType.PascalCase, "CustomerId")]
    [InlineData("HTMLParser2Value", StringCaseType.SnakeCase, "html_parser2_value")]
    [InlineData("order date", StringCaseType.ScreamingSnakeCase, "ORDER_DATE")]
    [InlineData("ReadAccess", StringCaseType.TrainCase, "Read-Access")]
    [InlineData("Read-Access", StringCaseType.DotCase, "read.access")]
    [InlineData("Pager", StringCaseType.KebabCase, "pager")]
    public void ToCase_ConvertsBetweenConventions(string value, StringCaseType caseType, string expected)
    {
        Assert.Equal(expected, value.ToCase(caseType));
    }

    [Fact]
    public void ToKebabAndCamelCase_AndHtmlAndNonNull()
    {
        Assert.Equal("read-access", "ReadAccess".ToKebabCase());
        Assert.Equal("customerId", "CustomerId".ToCamelCase());
        // Text is HTML-escaped first, then both CRLF and LF become <br />.
        Assert.Equal("a &lt; b &amp; c<br />line 2<br />line 3", "a < b & c\r\nline 2\nline 3".ToHtmlFormattedText());
        // Null entries are skipped when enumerating.
        Assert.Equal(["a", "b"], new NonNullEnumerable<string>(new List<string?> { null, "a", null, "b" }));
    }

    [Theory]
    [InlineData("", V.None, null)]
    [InlineData("", V.NotEmpty, "The input must not be empty.")]
    [InlineData(" ", V.NotEmpty, null)]
    [InlineData(" ", V.NotEmptyOrWhitespace, "The input must not be empty or whitespace.")]
    [InlineData("12", V.Integer, null)]
    [InlineData("12.5x", V.Integer, "The input must be a whole number.")]
    [InlineData("abc", V.Double, "The input must be a number.")]
    [InlineData("not a date", V.DateTime, "The input must be a date and time.")]
    [InlineData("user@example.test", V.EmailAddress, null)]
    [InlineData("User <user@example.test>", V.EmailAddress, "The input must be an e-mail address.")]
    [InlineData("https://example.test/x", V.Url, null)]
    [InlineData("example.test", V.Url, "The input must be an absolute URL.")]
    [InlineData("/no/such/file.txt", V.File, "The input must be the path of an existing file.")]
    [InlineData("/no/such/dir", V.Directory, "The input must be the path of an existing directory.")]
    public void Validate_ReturnsLocalizedMessageOnFailure(string value, V type, string? message)
    {
        // Validate returns true with a null message on success, and false with the message
        // otherwise.
        Assert.Equal(message is null, value.Validate(type, out var actual));
        Assert.Equal(message, actual);
    }

    /// <summary>
    /// Each factory must insert its arguments into its resource text; the exceptions are compared
    /// by Message only.
    /// </summary>
    public static TheoryData<Exception, string> LocalizedExceptions => new()
    {
        { Exceptions.IndexOutOfRange(1, 6, 9), "The index must be between 1 and 6, but was 9." },
        { Exceptions.MinimumNotMet("count", 2), "'count' must be at least 2." },
        { Exceptions.ValueMustNotBeNull("name"), "'name' must not be null." },
        { Exceptions.TypeCannotBeNull("T"), "Type 'T' cannot be null." },
        { Exceptions.KeyMismatch("Id", 1, 2), "The key 'Id' does not match: '1' differs from '2'." },
        { Exceptions.ElementNotFound("x"), "Element 'x' was not found." },
        { Exceptions.WrongTenant(Guid.Empty, Guid.Empty), $"Object '{Guid.Empty}' does not belong to tenant '{Guid.Empty}'." },
        { Exceptions.EmailMustHaveFrom, "An e-mail must have a sender." },
        { Exceptions.InheritanceChainBroken, "The inheritance chain is broken." },
    };

    [Theory]
    [MemberData(nameof(LocalizedExceptions))]
    public void Exceptions_FormatResourceTexts(Exception exception, string expected)
    {
        Assert.Equal(expected, exception.Message);
    }

    [Fact]
    public void Exceptions_ThrowHelpersUseTheirFactories()
    {
        string? blank = " ";
        var ex = Assert.Throws<ArgumentException>(() => Exceptions.ThrowIfNullOrWhiteSpace(blank));
        // The parameter name and the calling method's name appear in the exception without being
        // passed in.
        Assert.Equal("blank", ex.ParamName);
        Assert.StartsWith($"Parameter 'blank' of '{nameof(Exceptions_ThrowHelpersUseTheirFactories)}' must not be", ex.Message);
        Assert.Throws<ArgumentOutOfRangeException>(() => Exceptions.ThrowIfOutOfRange(1, 6, 0));
        Assert.Throws<SerializationException>(() => Exceptions.ThrowIfMismatch(System.Text.Json.JsonTokenType.StartArray, System.Text.Json.JsonTokenType.Null));
        // Bounds are inclusive: 6 in 1 to 6 does not throw, while 0 does.
        Exceptions.ThrowIfOutOfRange(1, 6, 6);
    }

    public enum Access
    {
        ReadAccess,
        HTMLParser,
        Level2Boss,
        X,
    }

    [Flags]
    private enum Rights
    {
        None = 0,
        Read = 1,
        Write = 2,
        ReadWrite = Read | Write,
        /// <summary>
        /// ~0 sets every bit, so All counts both as all flags set and as multiple flags set.
        /// </summary>
        All = ~0,
    }

    [Theory]
    [InlineData(Access.ReadAccess, "Read Access")]
    [InlineData(Access.HTMLParser, "HTML Parser")]
    [InlineData(Access.Level2Boss, "Level2 Boss")]
    [InlineData(Access.X, "X")]
    public void GetDefaultEnumText_SplitsWords(Access value, string expected)
    {
        Assert.Equal(expected, EnumHelper.GetDefaultEnumText(value));
    }

    [Fact]
    public void EnumHelper_FlagChecksAndTexts()
    {
        // A combined value is listed as its single flags, comma-separated. Its default dictionary
        // text instead splits the name ReadWrite into words.
        Assert.Equal("Read, Write", EnumHelper.GetJoinedFlagsEnumTexts(Rights.ReadWrite));
        Assert.True(EnumHelper.HasAllFlagsSet(Rights.ReadWrite));
        Assert.True(EnumHelper.HasExactlyOneFlagSet(Rights.Write));
        Assert.True(EnumHelper.HasNoFlagsSet(Rights.None));
        Assert.True(EnumHelper.HasAllFlagsSet(Rights.All));
        Assert.True(EnumHelper.HasMultipleFlagsSet(Rights.All));
        Assert.Equal("Read Write", EnumHelper.GetDictionaryWithDefaultText<Rights>()[Rights.ReadWrite]);
    }

    [Theory]
    [InlineData(42, 0, 0)]
    [InlineData(42, 10, 5)]
    [InlineData(40, 10, 4)]
    [InlineData(0, 10, 0)]
    public void PagedResponse_PageCount(long total, int pageSize, int expected)
    {
        var response = new PagedResponse<int> { Items = [], Page = 1, PageSize = pageSize, TotalCount = total };

        Assert.Equal(expected, response.PageCount);
    }

    /// <summary>
    /// Minimal concrete filter, used only to reach the paging members of the base class.
    /// </summary>
    private sealed class Filter : QueryFilterBase
    {
        public override bool IsEmpty => true;
    }

    [Theory]
    [InlineData(1, 50, 50, 0, false)]
    [InlineData(3, 20, 20, 40, false)]
    [InlineData(0, 10, 10, 0, false)]
    [InlineData(2, 0, 0, 0, true)]
    [InlineData(1, -5, 0, 0, true)]
    [InlineData(2, 1000, 500, 500, false)]
    public void QueryFilter_NormalizesPaging(int page, int pageSize, int size, int skip, bool countOnly)
    {
        var filter = new Filter { Page = page, PageSize = pageSize };

        Assert.Equal((size, skip, countOnly), (filter.NormalizedPageSize, filter.Skip, filter.IsCountOnly));
    }

    [Fact]
    public void Terminal_QueryLineRepeatsUntilInputIsValid()
    {
        var (input, output) = (Console.In, Console.Out);
        using var writer = new StringWriter();
        try
        {
            // Input is an invalid line, an empty line, then 42. The prompt appears three times but
            // the error only twice, so the empty line is re-prompted without that message.
            Console.SetIn(new StringReader("abc\n\n42\n"));
            Console.SetOut(writer);

            Assert.Equal("42", Terminal.QueryLine("Age?", V.Integer));
        }
        finally
        {
            // The console streams are restored in finally so later tests write to the real
            // console.
            Console.SetIn(input);
            Console.SetOut(output);
        }

        var text = writer.ToString();
        Assert.Equal(3, text.Split("Age?").Length - 1);
        Assert.Equal(2, text.Split("The input must be a whole number.").Length - 1);
    }
}
