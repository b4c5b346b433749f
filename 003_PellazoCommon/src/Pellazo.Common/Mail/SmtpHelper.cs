/*
 * Sends email over SMTP through one lazily created MailKit client that is reused across sends. A
 * single-slot semaphore ensures that only one send, client swap or teardown touches it at a time.
 * The convenience overloads turn a recipient group or a single recipient into a list.
 * ComposeMessage builds a MimeMessage from that list, the arguments and Settings. SendMessage or
 * SendMessageAsync then connects and authenticates the client on demand and sends. Changing the
 * certificate callback discards the current client, and disposal does the same exactly once.
 */
using MailKit;
using MailKit.Net.Smtp;
using MailKit.Security;
using MimeKit;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Security;
using System.Threading;
using System.Threading.Tasks;
using Pellazo.Common.Factories;

namespace Pellazo.Common.Mail
{
    /// <summary>
    /// The sync and async paths share one client and one semaphore, so both may be used on the same
    /// instance.
    /// </summary>
    public sealed class SmtpHelper : IDisposable, IAsyncDisposable
    {
        /// <summary>
        /// Capacity 1, so two callers never use _smtpClient at the same moment.
        /// </summary>
        private readonly SemaphoreSlim _semaphore;

        /// <summary>
        /// Null until the first send, and set back to null when the certificate callback changes or
        /// the helper is disposed.
        /// </summary>
        private SmtpClient _smtpClient;
        private RemoteCertificateValidationCallback _serverCertificateValidationCallback;
        /// <summary>
        /// 0 while live and 1 once disposed; Interlocked.Exchange lets only the first Dispose or
        /// DisposeAsync call do the teardown.
        /// </summary>
        private int _isDisposed;

        public SmtpHelper(SmtpSettings settings)
        {
            // Cloning keeps the Bcc change off the shared FormatOptions.Default; hiding Bcc keeps
            // blind-copy addresses out of the written headers.
            FormatOptions = FormatOptions.Default.Clone();
            FormatOptions.HiddenHeaders.Add(HeaderId.Bcc);
            Settings = settings;
            _semaphore = new(1, 1);
        }

        public FormatOptions FormatOptions
        {
            get;
            set;
        }

        public RemoteCertificateValidationCallback ServerCertificateValidationCallback
        {
            get => _serverCertificateValidationCallback;
            set
            {
                ThrowIfDisposed();

                _semaphore.Wait();
                try
                {
                    // Checked again after the wait, because Dispose may have run while this setter
                    // was blocked.
                    ThrowIfDisposed();
                    if (_serverCertificateValidationCallback == value)
                    {
                        return;
                    }

                    _serverCertificateValidationCallback = value;

                    // The old client was built with the previous callback, so it is taken out and
                    // closed; the next send builds a new one through CreateSmtpClient with the new
                    // value.
                    SmtpClient smtpClient = Interlocked.Exchange(ref _smtpClient, null);
                    if (smtpClient is null)
                    {
                        return;
                    }

                    if (smtpClient.IsConnected)
                    {
                        smtpClient.Disconnect(true);
                    }

                    smtpClient.Dispose();
                }
                finally
                {
                    _semaphore.Release();
                }
            }
        }

        public SmtpSettings Settings
        {
            get;
            init;
        }

        public ITransferProgress TransferProgress
        {
            get;
            set;
        }

        /// <summary>
        /// The dictionary indexer throws KeyNotFoundException for an unknown key; ComposeMessage
        /// copies the group with ToList, so debug filtering never edits the stored group.
        /// </summary>
        public void SendMessage(string recipientGroupKey, string subject, string body, bool bodyIsHtml, IEnumerable<string> attachments = null)
            => SendMessage(Settings.DefaultRecipientGroups[recipientGroupKey], subject, body, bodyIsHtml, attachments);

        public void SendMessage(EmailRecipient recipient, string subject, string body, bool bodyIsHtml, IEnumerable<string> attachments = null)
            => SendMessage([recipient], subject, body, bodyIsHtml, attachments);

        public void SendMessage(IEnumerable<EmailRecipient> recipients, string subject, string body, bool bodyIsHtml, IEnumerable<string> attachments = null)
            => SendMessage(ComposeMessage(recipients, subject, body, bodyIsHtml, attachments));

        public void SendMessage(MimeMessage message)
        {
            // This check fails fast before blocking; the one after Wait catches a dispose that
            // happened while this call waited.
            ThrowIfDisposed();

            _semaphore.Wait();
            try
            {
                ThrowIfDisposed();
                SmtpClient smtpClient = GetSmtpClient();
                // default is CancellationToken.None, so a synchronous send cannot be cancelled.
                smtpClient.Send(FormatOptions, message, default, TransferProgress);
            }
            finally
            {
                _semaphore.Release();
            }
        }

        public void Dispose()
        {
            // Only the first caller sees 0 and continues; every later call returns at once.
            if (Interlocked.Exchange(ref _isDisposed, 1) != 0)
            {
                return;
            }

            // Taking the slot lets a send already in progress finish before its client is
            // disconnected.
            _semaphore.Wait();
            try
            {
                SmtpClient smtpClient = Interlocked.Exchange(ref _smtpClient, null);
                if (smtpClient is null)
                {
                    return;
                }

                if (smtpClient.IsConnected)
                {
                    smtpClient.Disconnect(true);
                }

                smtpClient.Dispose();
            }
            finally
            {
                _semaphore.Release();
            }
        }

        public ValueTask SendMessageAsync(string recipientGroupKey, string subject, string body, bool bodyIsHtml, IEnumerable<string> attachments = null, CancellationToken cancellationToken = default)
            => SendMessageAsync(Settings.DefaultRecipientGroups[recipientGroupKey], subject, body, bodyIsHtml, attachments, cancellationToken);

        public ValueTask SendMessageAsync(EmailRecipient recipient, string subject, string body, bool bodyIsHtml, IEnumerable<string> attachments = null, CancellationToken cancellationToken = default)
            => SendMessageAsync([recipient], subject, body, bodyIsHtml, attachments, cancellationToken);

        public ValueTask SendMessageAsync(IEnumerable<EmailRecipient> recipients, string subject, string body, bool bodyIsHtml, IEnumerable<string> attachments = null, CancellationToken cancellationToken = default)
            => SendMessageAsync(ComposeMessage(recipients, subject, body, bodyIsHtml, attachments), cancellationToken);

        public async ValueTask SendMessageAsync(MimeMessage message, CancellationToken cancellationToken = default)
        {
            ThrowIfDisposed();

            // If the wait is cancelled it throws before the try, so Release is never called for a
            // slot that was not taken.
            await _semaphore.WaitAsync(cancellationToken).ConfigureAwait(false);
            try
            {
                ThrowIfDisposed();
                SmtpClient smtpClient = await GetSmtpClientAsync(cancellationToken).ConfigureAwait(false);
                await smtpClient.SendAsync(FormatOptions, message, cancellationToken, TransferProgress).ConfigureAwait(false);
            }
            finally
            {
                _semaphore.Release();
            }
        }

        public async ValueTask DisposeAsync()
        {
            if (Interlocked.Exchange(ref _isDisposed, 1) != 0)
            {
                return;
            }

            // With no token, disposal always waits for an in-flight send to finish.
            await _semaphore.WaitAsync().ConfigureAwait(false);
            try
            {
                SmtpClient smtpClient = Interlocked.Exchange(ref _smtpClient, null);
                if (smtpClient is null)
                {
                    return;
                }

                if (smtpClient.IsConnected)
                {
                    await smtpClient.DisconnectAsync(true).ConfigureAwait(false);
                }

                smtpClient.Dispose();
            }
            finally
            {
                _semaphore.Release();
            }
        }

        /// <summary>
        /// Appends, in input order, only the recipients whose Type matches, so each recipient lands
        /// in exactly one header list.
        /// </summary>
        private static void AddRecipients(InternetAddressList list, List<EmailRecipient> allRecipients, EmailRecipientType type)
            => list.AddRange(allRecipients
                .Where(r => r.Type == type)
                .Select(static r => r.MailboxAddress));

        /// <summary>
        /// The client takes the settings values and the current callback at creation; later changes
        /// to the callback reach it only through the setter's reset.
        /// </summary>
        private SmtpClient CreateSmtpClient() => new()
        {
            CheckCertificateRevocation = Settings.CheckCertificateRevocation,
            DeliveryStatusNotificationType = Settings.DeliveryStatusNotificationType,
            RequireTLS = Settings.RequireTLS,
            ServerCertificateValidationCallback = ServerCertificateValidationCallback,
            SslProtocols = Settings.SslProtocols,
            Timeout = Settings.Timeout
        };

        private SmtpClient GetSmtpClient()
        {
            // Callers hold _semaphore. The cached client is reconnected if its link has dropped
            // and authenticated again whenever it is not authenticated, for example after a new
            // Connect.
            _smtpClient ??= CreateSmtpClient();
            if (!_smtpClient.IsConnected)
            {
                _smtpClient.Connect(Settings.Host, Settings.Port, Settings.SecureSocketOptions);
            }

            if (!_smtpClient.IsAuthenticated)
            {
                _smtpClient.Authenticate(Settings.Username, Settings.Password);
            }

            return _smtpClient;
        }

        /// <summary>
        /// Same steps as GetSmtpClient, with a cancellable connect and authenticate.
        /// </summary>
        private async ValueTask<SmtpClient> GetSmtpClientAsync(CancellationToken cancellationToken = default)
        {
            _smtpClient ??= CreateSmtpClient();
            if (!_smtpClient.IsConnected)
            {
                await _smtpClient.ConnectAsync(Settings.Host, Settings.Port, Settings.SecureSocketOptions, cancellationToken).ConfigureAwait(false);
            }

            if (!_smtpClient.IsAuthenticated)
            {
                await _smtpClient.AuthenticateAsync(Settings.Username, Settings.Password, cancellationToken).ConfigureAwait(false);
            }

            return _smtpClient;
        }

        private MimeMessage ComposeMessage(IEnumerable<EmailRecipient> recipients, string subject, string body, bool bodyIsHtml, IEnumerable<string> attachments = null)
        {
            ThrowIfDisposed();

            // The copy lets debug mode remove and add entries without touching the caller's
            // collection, and it enumerates a lazy sequence only once.
            List<EmailRecipient> recipientList = recipients.ToList();
            // This runs on the caller's recipients before any debug rewriting, so a request with
            // no To fails even when DebugRecipients would supply one.
            if (!recipientList.Any(static r => r.Type is EmailRecipientType.To))
            {
                throw Exceptions.EmailMustHaveTo;
            }

            MimeMessage message = new();
            if (Settings.DefaultFrom is not null)
            {
                message.From.Add(Settings.DefaultFrom);
            }

            if (Settings.DefaultReplyTo is not null)
            {
                message.ReplyTo.Add(Settings.DefaultReplyTo);
            }

            BodyBuilder bodyBuilder = new();
            if (bodyIsHtml)
            {
                bodyBuilder.HtmlBody = body;
            }
            else
            {
                bodyBuilder.TextBody = body;
            }

            // Each string is a file path that BodyBuilder reads and attaches.
            if (attachments is not null)
            {
                foreach (string attachment in attachments)
                {
                    bodyBuilder.Attachments.Add(attachment);
                }
            }

            // Debug mode first attaches the real recipient list as recipients.json, then redirects
            // delivery to DebugRecipients plus any recipients in DebugDomain.
            if (Settings.DebugMode)
            {
                string jsonData = System.Text.Json.JsonSerializer.Serialize(recipientList);
                byte[] jsonBytes = System.Text.Encoding.UTF8.GetBytes(jsonData);
                bodyBuilder.Attachments.Add("recipients.json", jsonBytes, ContentType.Parse("application/json"));
                // With DebugDomain null, all real recipients are removed. With it set, a To
                // address in that domain stays, a Cc in another domain is dropped, and
                // DebugRecipients are then appended.
                if (Settings.DebugDomain is null)
                {
                    recipientList.Clear();
                }
                else
                {
                    // Domains are compared ordinally and case-insensitively, so a domain differing
                    // only in letter case still matches.
                    recipientList.RemoveAll(r => !string.Equals(r.MailboxAddress.Domain, Settings.DebugDomain, StringComparison.OrdinalIgnoreCase));
                }

                recipientList.AddRange(Settings.DebugRecipients);
            }

            AddRecipients(message.To, recipientList, EmailRecipientType.To);
            AddRecipients(message.Cc, recipientList, EmailRecipientType.Cc);
            AddRecipients(message.Bcc, recipientList, EmailRecipientType.Bcc);

            // From is filled only by DefaultFrom, so a null DefaultFrom always ends here.
            if (message.From.Count == 0)
            {
                throw Exceptions.EmailMustHaveFrom;
            }

            // This second To check covers debug mode, where filtering may remove every To and
            // DebugRecipients may add none.
            if (message.To.Count == 0)
            {
                throw Exceptions.EmailMustHaveTo;
            }

            message.Subject = subject;
            message.Body = bodyBuilder.ToMessageBody();

            return message;
        }

        /// <summary>
        /// Volatile.Read sees the flag even when Dispose set it on another thread.
        /// </summary>
        private void ThrowIfDisposed()
            => ObjectDisposedException.ThrowIf(Volatile.Read(ref _isDisposed) != 0, this);
    }
}
