/*
 * Recipient kinds start at 1, so the default 0 names nothing.
 */
namespace Pellazo.Common.Mail;

public enum EmailRecipientType {
    To = 1,
    Cc,
    Bcc,
}
