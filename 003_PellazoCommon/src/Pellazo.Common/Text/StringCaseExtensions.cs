using System.Net;
using System.Text;
using Pellazo.Common.Enums;

namespace Pellazo.Common.Text;

/// <summary>
/// Converts identifiers between naming conventions, and plain text to HTML.
/// </summary>
public static class StringCaseExtensions
{
	/// <summary>
	/// Converts the string to the specified case, splitting words as <see cref="EnumHelper.GetDefaultEnumText(Enum)"/> does.
	/// </summary>
	public static string ToCase(this string value, StringCaseType caseType)
	{
		var words = SplitWords(value);

		return caseType switch
		{
			StringCaseType.PascalCase => string.Concat(words.Select(Capitalize)),
			StringCaseType.CamelCase => string.Concat(words.Select((w, i) => i == 0 ? w.ToLowerInvariant() : Capitalize(w))),
			StringCaseType.SnakeCase => string.Join('_', words.Select(w => w.ToLowerInvariant())),
			StringCaseType.ScreamingSnakeCase => string.Join('_', words.Select(w => w.ToUpperInvariant())),
			StringCaseType.KebabCase => string.Join('-', words.Select(w => w.ToLowerInvariant())),
			StringCaseType.TrainCase => string.Join('-', words.Select(Capitalize)),
			StringCaseType.DotCase => string.Join('.', words.Select(w => w.ToLowerInvariant())),
			_ => throw new ArgumentOutOfRangeException(nameof(caseType), caseType, null),
		};
	}

	/// <summary>Converts the string to kebab-case ("CustomerId" → "customer-id").</summary>
	public static string ToKebabCase(this string value) => value.ToCase(StringCaseType.KebabCase);

	/// <summary>Converts the string to camelCase ("CustomerId" → "customerId").</summary>
	public static string ToCamelCase(this string value) => value.ToCase(StringCaseType.CamelCase);

	/// <summary>
	/// Converts line breaks and basic formatting to proper HTML markup: the text is HTML-encoded and
	/// each line break becomes a <c>&lt;br /&gt;</c>.
	/// </summary>
	public static string ToHtmlFormattedText(this string value)
	{
		return WebUtility.HtmlEncode(value)
			.Replace("\r\n", "<br />")
			.Replace("\n", "<br />");
	}

	private static string Capitalize(string word) =>
		word.Length == 0 ? word : char.ToUpperInvariant(word[0]) + word[1..].ToLowerInvariant();

	private static List<string> SplitWords(string name)
	{
		var words = new List<string>();
		var sb = new StringBuilder();

		for (int i = 0; i < name.Length; i++)
		{
			char current = name[i];

			if (!char.IsLetterOrDigit(current))
			{
				Flush();
				continue;
			}

			if (sb.Length > 0 && EnumHelper.IsWordStart(name, i))
			{
				Flush();
			}

			sb.Append(current);
		}

		Flush();
		return words;

		void Flush()
		{
			if (sb.Length > 0)
			{
				words.Add(sb.ToString());
				sb.Clear();
			}
		}
	}
}
