using Microsoft.AspNetCore.Builder;
using Pellazo.Stubs.OidcProvider;
using SampleProgram = Pellazo.Blazor.Sample.Server.Program;

namespace Pellazo.Blazor.Sample.Tests;

/// <summary>
/// Runs the OpenID Connect stand-in and the sample server, in Development, on free loopback ports.
/// </summary>
public sealed class SampleServerFixture : IAsyncLifetime
{
    private WebApplication? _provider;

    private WebApplication? _sample;

    /// <summary>
    /// The sample server's base address.
    /// </summary>
    public Uri Address { get; private set; } = default!;

    public async Task InitializeAsync()
    {
        _provider = OidcProviderServer.Create(["--urls=http://127.0.0.1:0", "--Logging:LogLevel:Default=Warning"]);
        await _provider.StartAsync();

        // The provider must already be started here, since its Urls then hold the address actually
        // bound instead of port 0.
        _sample = SampleProgram.Build(
        [
            "--urls=http://127.0.0.1:0",
            "--environment=Development",
            "--applicationName=Pellazo.Blazor.Sample.Server",
            $"--contentRoot={AppContext.BaseDirectory}",
            $"--AzureAd:Instance={_provider.Urls.Single()}/",
            "--Logging:LogLevel:Default=Warning",
        ]);
        await _sample.StartAsync();

        // The trailing slash makes relative paths such as "grid" resolve below the base address.
        Address = new Uri(_sample.Urls.Single() + "/");
    }

    public async Task DisposeAsync()
    {
        if (_sample is not null)
        {
            await _sample.DisposeAsync();
        }

        if (_provider is not null)
        {
            await _provider.DisposeAsync();
        }
    }
}
