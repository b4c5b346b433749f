/*
 * Drives the sample server over real HTTP with Browser, sharing one fixture pair of servers across
 * every test in the class. Each test makes its own Browser, so cookies never carry from one test
 * to another. The tests cover the rendered pages, the claims after sign-in, the moderation policy
 * and the Validate redirect without a signed-in user.
 */
using System.Net;
using System.Security.Claims;
using System.Text.RegularExpressions;

namespace Pellazo.Blazor.Sample.Tests;

public sealed class SampleServerTests(SampleServerFixture server) : IClassFixture<SampleServerFixture>
{
    [Fact]
    public async Task HomeAndDataGridPagesRenderTheLibraryComponents()
    {
        using var browser = new Browser();

        var home = await browser.GetStringAsync(server.Address);
        var grid = await browser.GetStringAsync(new Uri(server.Address, "grid"));

        Assert.Contains("<h1>Pellazo Blazor Sample</h1>", home);
        Assert.Contains("uw-rz-action-card", home);
        Assert.Contains("_framework/blazor.web.js", home);
        Assert.Contains("rz-data-grid", grid);
        Assert.Contains("France", grid);
        Assert.DoesNotContain("Germany", grid);
    }

    [Fact]
    public async Task SignInThroughValidateAddsNameIdentifierNameAndRoleClaims()
    {
        using var browser = new Browser();

        var (address, html) = await browser.SignInAsync(server.Address, "Ann", "/user");
        // The provider derives oid from the user name, so it is a GUID, and the NameIdentifier
        // claim must carry that same value.
        var objectId = Regex.Match(html, "<td>oid</td><td>([^<]+)</td>").Groups[1].Value;

        Assert.Equal("/user", address.AbsolutePath);
        Assert.True(Guid.TryParse(objectId, out _));
        Assert.Contains($"<td>{ClaimTypes.NameIdentifier}</td><td>{objectId}</td>", html);
        Assert.Contains($"<td>{ClaimTypes.Name}</td><td>Ann</td>", html);
        Assert.Contains($"<td>{ClaimTypes.Role}</td><td>User</td>", html);
    }

    [Theory]
    [InlineData("Ann", false)]
    [InlineData("Mia", true)]
    public async Task ModerationPolicyRefusesUsersBelowModerator(string userName, bool admitted)
    {
        using var challenged = new Browser();
        // A browser without cookies opens /moderation, so the challenge runs and FollowSignInAsync
        // signs in and follows every hop. Only an admitted user ends on /moderation with the
        // moderators text.
        var (address, html) = await challenged.FollowSignInAsync(new Uri(server.Address, "moderation"), userName);

        Assert.Equal(admitted, address.AbsolutePath == "/moderation" && html.Contains("Only moderators"));

        using var browser = new Browser();
        await browser.SignInAsync(server.Address, userName, "/");
        // This second browser signs in first and then opens Identity/EditProfile, answering the
        // provider's form if it asks again.
        await browser.FollowSignInAsync(new Uri(server.Address, "Identity/EditProfile"), userName);

        // SendAsync does not follow redirects, so a refused user shows here as a 302 pointing to
        // AccessDenied rather than as the page it ends on.
        using var response = await browser.SendAsync(new Uri(server.Address, "moderation"));

        if (admitted)
        {
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            Assert.Contains("Only moderators", await response.Content.ReadAsStringAsync());
        }
        else
        {
            Assert.Equal(HttpStatusCode.Redirect, response.StatusCode);
            Assert.Contains("AccessDenied", response.Headers.Location!.ToString());
        }
    }

    [Fact]
    public async Task ValidateWithoutSignInRedirectsToTheStatusPage()
    {
        using var browser = new Browser();

        using var response = await browser.SendAsync(new Uri(server.Address, "Identity/Validate"));

        Assert.Equal(HttpStatusCode.Redirect, response.StatusCode);
        Assert.Equal("/Identity/Status/-5", response.Headers.Location!.ToString());
    }
}
