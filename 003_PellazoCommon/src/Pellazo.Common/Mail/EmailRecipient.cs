/*
 * Describes one mail recipient by address, optional display name and recipient type, and converts
 * it to and from MimeKit's MailboxAddress.
 */
using MimeKit;

namespace Pellazo.Common.Mail;

[System.Diagnostics.DebuggerDisplay("{Type} <{Address}> '{Name}'")]
public sealed record EmailRecipient(
    string Address,
    EmailRecipientType Type = EmailRecipientType.To,
    string? Name = null
    )
{
    /// <summary>
    /// Positional parameters are re-declared as settable properties, so instances stay mutable
    /// despite being a record.
    /// </summary>
    public string Address { get; set; } = Address;

    public string? Name { get; set; } = Name;

    public EmailRecipientType Type { get; set; } = Type;

    /// <summary>
    /// Excluded from JSON so only Address, Name and Type are serialized; the setter leaves Type
    /// unchanged.
    /// </summary>
    [System.Text.Json.Serialization.JsonIgnore]
    public MailboxAddress MailboxAddress
    {
        get => new MailboxAddress(this.Name, this.Address);
        set
        {
            this.Name = value.Name;
            this.Address = value.Address;
        }
    }

    public static EmailRecipient FromMailboxAddress(MailboxAddress address, EmailRecipientType type)
    {
        return new EmailRecipient(
            address.Address,
            type,
            address.Name
            );
    }

    public MailboxAddress ToMailboxAddress()
    {
        return this.MailboxAddress;
    }
}
