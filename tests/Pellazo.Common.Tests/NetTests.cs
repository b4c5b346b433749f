/*
 * Tests for the mail, REST and discovery network helpers, each run against an in-process fake
 * peer. The SMTP tests start a loopback TCP listener on a free port with a scripted responder that
 * records every command and data line, and inspect that transcript once the helper has been
 * disposed. The REST tests plug a stub handler into HttpClient that records each request and
 * answers with a fixed status and body. The discovery test binds a loopback UDP socket that
 * answers the first datagram it receives with two packets.
 */
using System.Buffers.Binary;
using System.Net;
using System.Net.Sockets;
using System.Text;
using MailKit.Security;
using MimeKit;
using Pellazo.Common.Mail;
using Pellazo.Common.Models;
using Pellazo.Common.Net;
using Pellazo.Common.Net.Http;

namespace Pellazo.Common.Tests;

public class NetTests
{
    #region SMTP

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public async Task SmtpHelper_SendsMessageToServer(bool debugMode)
    {
        // Port 0 lets the OS pick a free port, and the real port is read back from LocalEndpoint
        // for the settings.
        using var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        // The server task is started before sending; it runs until QUIT or the end of the stream
        // and returns the transcript.
        var server = ServeSmtpAsync(listener);
        var settings = new SmtpSettings
        {
            Host = "127.0.0.1",
            Port = ((IPEndPoint)listener.LocalEndpoint).Port,
            Username = "user",
            Password = "secret",
            SecureSocketOptions = SecureSocketOptions.None,
            Timeout = 10_000,
            DefaultFrom = new MailboxAddress("Pellazo", "from@example.test"),
            DebugMode = debugMode,
            DebugRecipients = [new EmailRecipient("debug@example.test")],
        };

        // The helper is disposed before the transcript is awaited, and the session is expected to
        // end with QUIT.
        await using (var smtp = new SmtpHelper(settings))
        {
            await smtp.SendMessageAsync(
                [new EmailRecipient("to@example.test"), new EmailRecipient("cc@example.test", EmailRecipientType.Cc), new EmailRecipient("bcc@example.test", EmailRecipientType.Bcc)],
                "Hello", "Body line", bodyIsHtml: false);
        }

        // WaitAsync bounds the wait at 10 seconds, so a stalled exchange fails the test instead of
        // hanging it.
        var transcript = await server.WaitAsync(TimeSpan.FromSeconds(10));
        Assert.Contains("AUTH PLAIN", transcript);
        Assert.Contains("MAIL FROM:<from@example.test>", transcript);
        // In debug mode none of the real To, Cc or Bcc addresses get a RCPT TO. Only the debug
        // recipient does, and the message data mentions recipients.json.
        Assert.Equal(!debugMode, transcript.Contains("RCPT TO:<to@example.test>"));
        Assert.Equal(!debugMode, transcript.Contains("RCPT TO:<cc@example.test>"));
        Assert.Equal(!debugMode, transcript.Contains("RCPT TO:<bcc@example.test>"));
        // No Bcc header may appear in the message data, in either mode.
        Assert.DoesNotContain(transcript.Split('\n'), line => line.StartsWith("Bcc:", StringComparison.OrdinalIgnoreCase));
        Assert.Equal(debugMode, transcript.Contains("RCPT TO:<debug@example.test>"));
        Assert.Equal(debugMode, transcript.Contains("recipients.json"));
        Assert.Contains("Subject: Hello", transcript);
        Assert.Contains("Body line", transcript);
        Assert.EndsWith("QUIT\n", transcript.ReplaceLineEndings("\n"));
    }

    [Fact]
    public async Task SmtpHelper_RejectsMessageWithoutToRecipient()
    {
        var settings = new SmtpSettings { Host = "127.0.0.1", Username = "u", Password = "p", DefaultFrom = MailboxAddress.Parse("a@example.test") };
        await using var smtp = new SmtpHelper(settings);

        // A message whose only recipient is Bcc is rejected as having no recipient.
        var ex = await Assert.ThrowsAsync<Exception>(async () =>
            await smtp.SendMessageAsync(new EmailRecipient("b@example.test", EmailRecipientType.Bcc), "s", "b", false));

        Assert.Equal("An e-mail must have at least one recipient.", ex.Message);
    }

    /// <summary>
    /// Minimal scripted SMTP peer: it advertises AUTH PLAIN after EHLO and accepts any AUTH.
    /// Everything it does not handle gets 250, and message lines between DATA and the lone dot are
    /// appended to the transcript.
    /// </summary>
    private static async Task<string> ServeSmtpAsync(TcpListener listener)
    {
        using var client = await listener.AcceptTcpClientAsync();
        using var stream = client.GetStream();
        using var reader = new StreamReader(stream, Encoding.ASCII);
        // CRLF line endings and AutoFlush make each reply reach the client at once, in the line
        // form SMTP expects.
        using var writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true };
        var transcript = new StringBuilder();

        await writer.WriteLineAsync("220 localhost ESMTP");
        while (await reader.ReadLineAsync() is { } line)
        {
            transcript.AppendLine(line);
            switch (line.Split(' ')[0].ToUpperInvariant())
            {
                case "EHLO":
                    // Multi-line EHLO reply: 250- marks a continuation line, and the last line
                    // uses 250 followed by a space.
                    await writer.WriteAsync("250-localhost\r\n250 AUTH PLAIN\r\n");
                    break;
                case "AUTH":
                    await writer.WriteLineAsync("235 2.7.0 Authentication successful");
                    break;
                case "DATA":
                    await writer.WriteLineAsync("354 End data with <CR><LF>.<CR><LF>");
                    // Data lines are read up to the line holding only a dot, which ends the
                    // message and is not recorded.
                    while (await reader.ReadLineAsync() is { } data && data != ".")
                    {
                        transcript.AppendLine(data);
                    }

                    await writer.WriteLineAsync("250 2.0.0 Queued");
                    break;
                case "QUIT":
                    await writer.WriteLineAsync("221 2.0.0 Bye");
                    // Returning here ends the session; reaching the final return instead means the
                    // client closed without sending QUIT.
                    return transcript.ToString();
                default:
                    await writer.WriteLineAsync("250 2.1.0 OK");
                    break;
            }
        }

        return transcript.ToString();
    }

    #endregion
    #region REST

    /// <summary>
    /// Every request gets a new response with the same status and body. Requests are kept so tests
    /// can check URL, headers and attempt count.
    /// </summary>
    private sealed class StubHandler(HttpStatusCode status, string body = "") : HttpMessageHandler
    {
        public List<HttpRequestMessage> Requests { get; } = [];

        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            Requests.Add(request);
            return Task.FromResult(new HttpResponseMessage(status) { Content = new StringContent(body) });
        }
    }

    private sealed record Item(int Id, string Name);

    private sealed class ItemClient : RestClientBase
    {
        public ItemClient(HttpMessageHandler handler)
            : this("http://127.0.0.1/api", new HttpClient(handler))
        {
        }

        public ItemClient(string baseUrl, HttpClient httpClient)
            : base(baseUrl, "token", httpClient)
        {
            // Both retry delays are 1 ms so the retry tests finish quickly.
            InitialRetryDelay = MaxRetryDelay = TimeSpan.FromMilliseconds(1);
        }

        public Task<Item[]> GetItemsAsync(object query) => SendAsync<Item[]>(HttpMethod.Get, "items", query);

        /// <summary>
        /// The id is appended as a route segment, giving /api/items/5 in the no-content test.
        /// </summary>
        public Task<bool> DeleteItemAsync(int id) => SendNoContentToRouteAsync(HttpMethod.Delete, "items", id);
    }

    [Fact]
    public async Task RestClient_SendsQueryAndBearerAndReadsJson()
    {
        var handler = new StubHandler(HttpStatusCode.OK, """[{"id":1,"name":"One"}]""");
        using var client = new ItemClient(handler);

        var items = await client.GetItemsAsync(new { ids = new[] { 1, 2 }, name = "a b", filter = new { from = 3 } });

        Assert.Equal([new Item(1, "One")], items);
        var request = Assert.Single(handler.Requests);
        // The anonymous query object is flattened. Arrays become indexed keys with percent-encoded
        // brackets, nested objects become dotted keys such as filter.from, and spaces are encoded
        // as %20.
        Assert.Equal("http://127.0.0.1/api/items?ids%5B0%5D=1&ids%5B1%5D=2&name=a%20b&filter.from=3", request.RequestUri!.AbsoluteUri);
        // The token given to the base constructor is sent as a Bearer authorization header.
        Assert.Equal("Bearer token", request.Headers.Authorization?.ToString());
    }

    [Fact]
    public async Task RestClient_SharedHttpClientSendsEachClientToItsOwnBaseUrl()
    {
        var handler = new StubHandler(HttpStatusCode.OK, "[]");
        using var httpClient = new HttpClient(handler);
        using var first = new ItemClient("http://127.0.0.1/first", httpClient);
        using var second = new ItemClient("http://127.0.0.1/second", httpClient);

        await first.GetItemsAsync(new { });
        await second.GetItemsAsync(new { });

        // Both clients share one HttpClient, yet each request must use its own client's base URL.
        Assert.Equal(["/first/items", "/second/items"], handler.Requests.Select(r => r.RequestUri!.AbsolutePath));
    }

    [Theory]
    [InlineData(HttpStatusCode.ServiceUnavailable, 4)]
    [InlineData(HttpStatusCode.TooManyRequests, 4)]
    [InlineData(HttpStatusCode.BadRequest, 1)]
    public async Task RestClient_RetriesTransientFailuresMaxRetriesTimes(HttpStatusCode status, int attempts)
    {
        var handler = new StubHandler(status, "failure");
        using var client = new ItemClient(handler);

        // 503 and 429 are retried, for four requests in total, while 400 is sent once. The
        // exception raised at the end carries the status and the response body.
        var ex = await Assert.ThrowsAsync<HttpRequestException>(() => client.GetItemsAsync(new { }));

        Assert.Equal(status, ex.StatusCode);
        Assert.Contains("Body: failure", ex.Message);
        Assert.Equal(attempts, handler.Requests.Count);
    }

    [Theory]
    [InlineData(HttpStatusCode.NoContent, true)]
    [InlineData(HttpStatusCode.NotFound, false)]
    public async Task RestClient_NoContentRouteReportsResult(HttpStatusCode status, bool expected)
    {
        var handler = new StubHandler(status);
        using var client = new ItemClient(handler);

        // 204 yields true and 404 yields false rather than an exception.
        Assert.Equal(expected, await client.DeleteItemAsync(5));
        Assert.Equal("/api/items/5", handler.Requests.Single().RequestUri!.AbsolutePath);
    }

    #endregion
    #region SQL Server discovery

    [Fact]
    public async Task SqlServerDiscovery_ReadsBrowserResponse()
    {
        using var browser = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
        var answer = Task.Run(async () =>
        {
            var request = await browser.ReceiveAsync();
            // A one-byte reply goes out first. The expected result shows that discovery still
            // reads the full reply that follows.
            await browser.SendAsync(new byte[] { 0x05 }, request.RemoteEndPoint);
            var text = Encoding.ASCII.GetBytes("ServerName;DBHOST;InstanceName;SQLEXPRESS;IsClustered;No;Version;16.0.1000.6;tcp;1433;;ServerName;DBHOST;InstanceName;MAIN;IsClustered;Yes;Version;16.0.1000.6;tcp;1434;;");
            // Reply layout: one header byte, then the text length as a two-byte little-endian
            // value, then ASCII key;value pairs. Each instance ends with a double semicolon.
            var response = new byte[3 + text.Length];
            response[0] = 0x05;
            BinaryPrimitives.WriteUInt16LittleEndian(response.AsSpan(1), (ushort)text.Length);
            text.CopyTo(response, 3);
            await browser.SendAsync(response, request.RemoteEndPoint);
            return request.Buffer;
        });

        var instances = await SqlServerDiscovery.DiscoverAsync(1000, default, (IPEndPoint)browser.Client.LocalEndPoint!);

        Assert.Equal([0x03], await answer);
        // The expected list puts MAIN first although SQLEXPRESS was sent first, so result order is
        // not reply order. IsClustered Yes or No becomes true or false.
        Assert.Equal([new SqlServerInstanceInfo("DBHOST", "MAIN", "16.0.1000.6", true), new SqlServerInstanceInfo("DBHOST", "SQLEXPRESS", "16.0.1000.6", false)], instances);
    }

    #endregion
}
