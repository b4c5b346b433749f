using System.Net;
using System.Text.RegularExpressions;

namespace Pellazo.Blazor.Sample.Tests;

/// <summary>
/// A client that keeps cookies per host (secure ones too, as browsers do on loopback) and fills the sign-in forms.
/// </summary>
internal sealed partial class Browser : IDisposable
{
    /// <summary>
    /// Redirects are not followed automatically, so the Set-Cookie headers of each redirect are
    /// captured here. With UseCookies false, the handler sends the Cookie header built below
    /// instead of using its own container.
    /// </summary>
    private readonly HttpClient _client = new(new SocketsHttpHandler { AllowAutoRedirect = false, UseCookies = false });

    /// <summary>
    /// Keyed by authority (host and port) and name only; path, scheme, expiry and the Secure flag
    /// are ignored.
    /// </summary>
    private readonly Dictionary<(string Authority, string Name), string> _cookies = [];

    public async Task<HttpResponseMessage> SendAsync(Uri address, IEnumerable<KeyValuePair<string, string>>? form = null)
    {
        using var request = new HttpRequestMessage(form is null ? HttpMethod.Get : HttpMethod.Post, address)
        {
            Content = form is null ? null : new FormUrlEncodedContent(form),
        };

        // For example, "a=1; b=2". When no cookie matches, no header is added.
        var cookies = string.Join("; ", _cookies.Where(c => c.Key.Authority == address.Authority).Select(c => $"{c.Key.Name}={c.Value}"));
        if (cookies.Length > 0)
        {
            request.Headers.Add("Cookie", cookies);
        }

        var response = await _client.SendAsync(request);

        foreach (var header in response.Headers.TryGetValues("Set-Cookie", out var values) ? values : [])
        {
            // Keeps only the name=value before the first ';'. Splitting into at most two parts
            // keeps '=' in values: "id=a=b; Path=/" gives "id" and "a=b".
            var pair = header.Split(';')[0].Split('=', 2);

            // An empty value is taken as the cookie being cleared.
            if (pair[1].Length == 0)
            {
                _cookies.Remove((address.Authority, pair[0]));
            }
            else
            {
                _cookies[(address.Authority, pair[0])] = pair[1];
            }
        }

        return response;
    }

    public async Task<string> GetStringAsync(Uri address)
    {
        using var response = await SendAsync(address);

        // Redirects are not followed here, so a redirect fails the assertion.
        Assert.Equal(HttpStatusCode.OK, response.StatusCode);

        return await response.Content.ReadAsStringAsync();
    }

    /// <summary>
    /// Signs in at the sample's sign-in endpoint and follows it up to the page the sign-in ends on.
    /// </summary>
    public Task<(Uri Address, string Html)> SignInAsync(Uri sample, string userName, string returnUrl)
        => FollowSignInAsync(new Uri(sample, "Identity/SignIn?returnUrl=" + Uri.EscapeDataString(returnUrl)), userName);

    /// <summary>
    /// Opens the address, enters the user name at the provider when it asks, and follows every redirect and form
    /// post up to the page the round trip ends on.
    /// </summary>
    public async Task<(Uri Address, string Html)> FollowSignInAsync(Uri address, string userName)
    {
        var response = await SendAsync(address);

        // Follows at most ten responses and then throws.
        for (var hop = 0; hop < 10; hop++)
        {
            if (response.Headers.Location is { } location)
            {
                // Location may be relative, so it is resolved against the current address.
                address = new Uri(address, location);
                response = await SendAsync(address);
                continue;
            }

            var html = await response.Content.ReadAsStringAsync();
            // Matches only inputs written with type, name and value in this order. A repeated name
            // throws in ToDictionary.
            var fields = HiddenInput().Matches(html).ToDictionary(m => Decode(m.Groups[1]), m => Decode(m.Groups[2]));

            if (html.Contains("name=\"username\""))
            {
                fields["username"] = userName;
                // The user name form is posted back to its own address together with its hidden
                // fields.
                response = await SendAsync(address, fields);
            }
            else if (FormAction().Match(html) is { Success: true } action)
            {
                // Any other post form is submitted to its action with the hidden fields it
                // carries.
                address = new Uri(address, Decode(action.Groups[1]));
                response = await SendAsync(address, fields);
            }
            else
            {
                return (address, html);
            }
        }

        throw new InvalidOperationException("The sign-in did not end.");
    }

    public void Dispose() => _client.Dispose();

    private static string Decode(Group group) => WebUtility.HtmlDecode(group.Value);

    [GeneratedRegex("<input type=\"hidden\" name=\"([^\"]*)\" value=\"([^\"]*)\"")]
    private static partial Regex HiddenInput();

    [GeneratedRegex("<form method=\"post\" action=\"([^\"]*)\"")]
    private static partial Regex FormAction();
}
