/*
 * Writes a MimeKit MailboxAddress as one JSON string in its ToString form and reads it back with
 * MailboxAddress.Parse. A null token, or a MimeKit ParseException, becomes one of the library's
 * own exceptions, and the latter keeps the parse error as its inner exception.
 */
using MimeKit;
using System.Text.Json;
using System.Text.Json.Serialization;
using Pellazo.Common.Factories;

namespace Pellazo.Common.Mail;

public sealed class MailboxAddressJsonConverter : JsonConverter<MailboxAddress>
{
    public override MailboxAddress Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        string? input = reader.GetString() ?? throw Exceptions.TypeCannotBeNull(nameof(MailboxAddress));
        try
        {
            return MailboxAddress.Parse(input);
        }
        catch (ParseException ex)
        {
            throw Exceptions.ValueIsNotType(input, nameof(MailboxAddress), ex);
        }
    }

    public override void Write(Utf8JsonWriter writer, MailboxAddress value, JsonSerializerOptions options)
    {
        writer.WriteStringValue(value.ToString());
    }
}
