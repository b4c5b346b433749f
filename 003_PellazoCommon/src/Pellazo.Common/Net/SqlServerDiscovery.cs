using System.Net;
using System.Net.Sockets;
using System.Text;
using Pellazo.Common.Models;

namespace Pellazo.Common.Net;

public static class SqlServerDiscovery
{
	/// <summary>
	/// The SQL Server Browser's UDP port.
	/// </summary>
	public const int BrowserPort = 1434;

	/// <summary>
	/// Asks the SQL Server Browsers that answer at the endpoint (by default, broadcast to port 1434) for their instances.
	/// </summary>
	public static async Task<IReadOnlyList<SqlServerInstanceInfo>> DiscoverAsync(int timeoutMilliseconds = 3000, CancellationToken cancellationToken = default, IPEndPoint? endPoint = null)
	{
		// One socket both sends and receives, so the replies return to the port the request left
		// from.
		using var client = new UdpClient();

		client.EnableBroadcast = true;

		var request = new byte[] { 0x03 };

		// Without an endpoint the request is broadcast on the local network, and every browser
		// that hears it may answer.
		await client.SendAsync(request, request.Length, endPoint ?? new IPEndPoint(IPAddress.Broadcast, BrowserPort));
		using var timeoutCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);

		// The timer starts after the send, and replies from any number of servers are gathered
		// until it fires.
		timeoutCts.CancelAfter(timeoutMilliseconds);

		var results = new List<SqlServerInstanceInfo>();

		while (true)
		{
			try
			{
				var response = await client.ReceiveAsync(timeoutCts.Token);
				// A reply shorter than the header carries no data and is skipped.
				if (response.Buffer.Length < 3)
				{
					continue;
				}

				// The reply starts with a 3-byte header: 0x05 and the length of the data.
				var payload = Encoding.ASCII.GetString(response.Buffer, 3, response.Buffer.Length - 3);

				foreach (var instance in ParseBrowserResponse(payload))
				{
					results.Add(instance);
				}
			}
			catch (OperationCanceledException) when (!cancellationToken.IsCancellationRequested)
			{
				// Only the timeout ends the loop. Cancellation by the caller propagates.
				break;
			}
		}

		// The same server\instance may be reported more than once, so only the first is kept.
		// Results are sorted by server, then instance.
		return [.. results.GroupBy(i => $"{i.ServerName}\\{i.InstanceName}").Select(i => i.First()).OrderBy(i => i.ServerName).ThenBy(i => i.InstanceName)];
	}

	private static IEnumerable<SqlServerInstanceInfo> ParseBrowserResponse(string payload)
	{
		// One reply lists each instance of the server, separated by ";;".
		foreach (var record in payload.Split(";;", StringSplitOptions.RemoveEmptyEntries))
		{
			var parts = record.Split(';', StringSplitOptions.RemoveEmptyEntries);
			var values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

			// Keys and values alternate, and a trailing key with no value is ignored.
			for (int i = 0; i + 1 < parts.Length; i += 2)
			{
				values[parts[i]] = parts[i + 1];
			}

			// A record without a server name is skipped. A missing InstanceName or Version stays
			// null.
			if (!values.TryGetValue("ServerName", out var server) || string.IsNullOrWhiteSpace(server))
			{
				continue;
			}

			values.TryGetValue("InstanceName", out var instance);
			values.TryGetValue("Version", out var version);
			values.TryGetValue("IsClustered", out var isClustered);

			yield return new SqlServerInstanceInfo(
				server,
				instance,
				version,
				string.Equals(isClustered, "Yes", StringComparison.OrdinalIgnoreCase));
		}
	}
}
