using System.Globalization;
using System.Net.Mail;
using Pellazo.Common.Resources;

namespace Pellazo.Common.Validation;

/// <summary>
/// Validates user input strings against a kind of expected content.
/// </summary>
public static class StringValidator
{
	/// <summary>
	/// The kinds of content a string can be validated against.
	/// </summary>
	public enum ValidationType
	{
		None = 0,
		NotEmpty,
		NotEmptyOrWhitespace,
		Integer,
		Double,
		DateTime,
		EmailAddress,
		Url,
		File,
		Directory,
	}

	/// <summary>
	/// Validates the string against the specified kind of content.
	/// </summary>
	/// <param name="value">The string to validate.</param>
	/// <param name="validationType">The kind of content expected.</param>
	/// <param name="message">The localized reason when the string is not valid; otherwise null.</param>
	/// <returns>True if the string is valid.</returns>
	public static bool Validate(this string value, ValidationType validationType, out string? message)
	{
		(bool isValid, string failureMessage) = validationType switch
		{
			ValidationType.NotEmpty => (value.Length > 0, Localization.StringMustNotBeEmptyMessage),
			ValidationType.NotEmptyOrWhitespace => (!string.IsNullOrWhiteSpace(value), Localization.StringMustNotBeEmptyOrWhitespaceMessage),
			ValidationType.Integer => (long.TryParse(value, NumberStyles.Integer, CultureInfo.CurrentCulture, out _), Localization.StringMustBeIntegerMessage),
			ValidationType.Double => (double.TryParse(value, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out _), Localization.StringMustBeDoubleMessage),
			ValidationType.DateTime => (System.DateTime.TryParse(value, CultureInfo.CurrentCulture, DateTimeStyles.None, out _), Localization.StringMustBeDateTimeMessage),
			ValidationType.EmailAddress => (MailAddress.TryCreate(value, out var address) && address.Address == value, Localization.StringMustBeEmailAddressMessage),
			ValidationType.Url => (Uri.TryCreate(value, UriKind.Absolute, out _), Localization.StringMustBeUrlMessage),
			ValidationType.File => (System.IO.File.Exists(value), Localization.StringMustBeFileMessage),
			ValidationType.Directory => (System.IO.Directory.Exists(value), Localization.StringMustBeDirectoryMessage),
			_ => (true, string.Empty),
		};

		message = isValid ? null : failureMessage;
		return isValid;
	}
}
