/*
 * Holds the SMTP connection, authentication, default-address, recipient-group and debug-redirect
 * options that SmtpHelper reads when it builds a client and composes messages. Host, Username and
 * Password must be given at creation. The other members fall back to the initialisers shown. A
 * with-expression copies every value through the private constructor below.
 */
using MailKit.Net.Smtp;
using MailKit.Security;
using MimeKit;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Security.Authentication;
using System.Text.Json.Serialization;

namespace Pellazo.Common.Mail
{
    public sealed record SmtpSettings
    {
        public bool CheckCertificateRevocation { get; init; } = true;
        public bool DebugMode { get; init; }
        public string DebugDomain { get; init; }
        /// <summary>
        /// Starts empty, so debug mode appends nothing unless recipients are configured.
        /// </summary>
        public List<EmailRecipient> DebugRecipients { get; init; } = [];

        [JsonConverter(typeof(MailboxAddressJsonConverter))]
        public MailboxAddress DefaultFrom { get; set; }

        [JsonConverter(typeof(MailboxAddressJsonConverter))]
        public MailboxAddress DefaultReplyTo { get; set; }

        /// <summary>
        /// Starts empty, so looking up any group key throws until groups are added.
        /// </summary>
        public Dictionary<string, List<EmailRecipient>> DefaultRecipientGroups { get; init; } = [];
        public DeliveryStatusNotificationType DeliveryStatusNotificationType { get; init; }
        public required string Host { get; init; }
        public required string Password { get; init; }
        public int Port { get; init; }
        public bool RequireTLS { get; init; }
        /// <summary>
        /// Auto lets MailKit pick SSL or STARTTLS from the port and what the server offers.
        /// </summary>
        public SecureSocketOptions SecureSocketOptions { get; init; } = SecureSocketOptions.Auto;
        public SslProtocols SslProtocols { get; init; }
        /// <summary>
        /// In milliseconds, so the default is 30 seconds.
        /// </summary>
        public int Timeout { get; init; } = 30_000;
        public required string Username { get; init; }

        /// <summary>
        /// Acts as the record's copy constructor for with-expressions, and SetsRequiredMembers lets
        /// it satisfy the required members. The lists and the dictionary are copied by reference,
        /// so a copy shares them with the original.
        /// </summary>
        [SetsRequiredMembers]
        private SmtpSettings(SmtpSettings original)
        {
            CheckCertificateRevocation = original.CheckCertificateRevocation;
            DebugMode = original.DebugMode;
            DebugDomain = original.DebugDomain;
            DebugRecipients = original.DebugRecipients;
            DefaultFrom = original.DefaultFrom;
            DefaultReplyTo = original.DefaultReplyTo;
            DefaultRecipientGroups = original.DefaultRecipientGroups;
            DeliveryStatusNotificationType = original.DeliveryStatusNotificationType;
            Host = original.Host;
            Password = original.Password;
            Port = original.Port;
            RequireTLS = original.RequireTLS;
            SecureSocketOptions = original.SecureSocketOptions;
            SslProtocols = original.SslProtocols;
            Timeout = original.Timeout;
            Username = original.Username;
        }
    }
}
