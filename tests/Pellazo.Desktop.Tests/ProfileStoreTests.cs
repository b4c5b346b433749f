/*
 * Tests the profile store base that keeps a recent list and a current profile. It is closed over
 * test profile types and backed by PluginSettingsFileStore in a temporary folder. Most tests save
 * through one store and read through a new one, so the checks see what reached the files rather
 * than what a store holds in memory. Attribute handling (exclude, include, secret), deletion,
 * current-profile messages and behaviour after failed or cancelled calls are each covered.
 */
using CommunityToolkit.Mvvm.Messaging;
using Pellazo.Common.Models.Abstractions;
using Pellazo.Desktop.WinUi.Abstractions.Plugins;
using Pellazo.Desktop.WinUi.Abstractions.Projects;
using Pellazo.Desktop.WinUi.Attributes;
using Pellazo.Desktop.WinUi.IO;
using Pellazo.Desktop.WinUi.Messaging;

namespace Pellazo.Desktop.Tests;

public sealed class ProfileStoreTests : IDisposable
{
    private const string PluginId = "Tests.Plugin";

    private readonly string _baseFolder = Directory.CreateTempSubdirectory("pellazo-desktop-").FullName;

    /// <summary>
    /// The company and app from CreateStore and the id from Identity give the folder the store is
    /// expected to write to.
    /// </summary>
    private string PluginFolder => Path.Combine(_baseFolder, "Company", "App", "Plugins", PluginId);

    public void Dispose() => Directory.Delete(_baseFolder, recursive: true);

    private Store<T> CreateStore<T>(IMessenger? messenger = null) where T : NamedIdentifierBase, new()
        => new(new PluginSettingsFileStore("Company", "App", _baseFolder), messenger ?? new WeakReferenceMessenger());

    [Fact]
    public async Task SavedProfile_IsListedAndReloadedByAnotherStore()
    {
        var profile = new PlainProfile { Name = "First", Description = "text", Count = 3, Transient = "temp" };
        await CreateStore<PlainProfile>().SaveProfileAsync(profile);

        var store = CreateStore<PlainProfile>();
        var loaded = await store.LoadProfileAsync(profile.Guid);

        Assert.Equal([profile.GetIdentifier()], await store.GetProfileListAsync());
        // Transient carries ProfileExclude, so it comes back as its default empty string.
        Assert.Equal(("First", "text", 3, ""), (loaded.Name, loaded.Description, loaded.Count, loaded.Transient));
        Assert.True(File.Exists(Path.Combine(PluginFolder, "settings.json")));
    }

    [Fact]
    public async Task RecentList_PutsTheLastUsedFirst_AndKeepsAtMostMaxRecentCount()
    {
        var store = CreateStore<PlainProfile>();
        // Trace with two slots: saving A gives [A], B gives [B, A] and C gives [C, B]. Loading B
        // then moves it to the front, giving [B, C]; A has fallen off.
        store.MaxRecentCount = 2;
        PlainProfile a = new() { Name = "A" }, b = new() { Name = "B" }, c = new() { Name = "C" };

        await store.SaveProfileAsync(a);
        await store.SaveProfileAsync(b);
        await store.SaveProfileAsync(c);
        await store.LoadProfileAsync(b.Guid);

        Assert.Equal([b.GetIdentifier(), c.GetIdentifier()], await CreateStore<PlainProfile>().GetRecentListAsync());
    }

    [Fact]
    public async Task DeletedProfile_LeavesTheListTheRecentListAndTheSettings()
    {
        var store = CreateStore<PlainProfile>();
        PlainProfile kept = new() { Name = "Kept" }, gone = new() { Name = "Gone", Description = "gone-text" };
        await store.SaveProfileAsync(kept);
        await store.SaveProfileAsync(gone);

        await store.DeleteProfileAsync(gone);

        var reloaded = CreateStore<PlainProfile>();
        Assert.Equal([kept.GetIdentifier()], await reloaded.GetProfileListAsync());
        Assert.Equal([kept.GetIdentifier()], await reloaded.GetRecentListAsync());
        // The deleted profile's Guid must be gone from the shared settings file, not just from the
        // lists.
        Assert.DoesNotContain(gone.Guid.ToString(), File.ReadAllText(Path.Combine(PluginFolder, "settings.json")));
        await Assert.ThrowsAsync<KeyNotFoundException>(() => reloaded.LoadProfileAsync(gone.Guid));
    }

    [Fact]
    public async Task CurrentProfile_AnnouncesEachChange_AndIsTheOneSaved()
    {
        var messenger = new WeakReferenceMessenger();
        var received = new List<PlainProfile?>();
        // The list is the recipient, so the static handler needs no capture; each message appends
        // its value.
        messenger.Register<List<PlainProfile?>, CurrentProfileChangedMessage<PlainProfile>>(
            received, static (r, m) => r.Add(m.Value));
        var store = CreateStore<PlainProfile>(messenger);
        var profile = new PlainProfile { Name = "Current" };

        // The parameterless save works on CurrentProfile, so before one is set it throws.
        await Assert.ThrowsAsync<ArgumentNullException>(() => store.SaveProfileAsync());
        store.CurrentProfile = profile;
        // Setting the same profile twice sends one message, so the list holds only the profile and
        // the closing null.
        store.CurrentProfile = profile;
        await store.SaveProfileAsync();
        store.CurrentProfile = null;

        Assert.Equal([profile, null], received);
        Assert.False(store.HasCurrentProfile);
        Assert.Equal([profile.GetIdentifier()], await CreateStore<PlainProfile>().GetProfileListAsync());
    }

    [Fact]
    public async Task IncludeAttribute_LimitsTheSavedPropertiesToTheMarkedOnes()
    {
        // Once any property carries ProfileInclude, unmarked ones are not saved: Dropped reloads
        // as empty while Name still comes back.
        var profile = new OptInProfile { Name = "OptIn", Kept = "k", Dropped = "d" };
        await CreateStore<OptInProfile>().SaveProfileAsync(profile);

        var loaded = await CreateStore<OptInProfile>().LoadProfileAsync(profile.Guid);

        Assert.Equal(("OptIn", "k", ""), (loaded.Name, loaded.Kept, loaded.Dropped));
    }

    [Fact]
    public async Task FailedSave_DoesNotListTheProfile()
    {
        var store = CreateStore<UnserializableProfile>();

        // System.Text.Json does not serialize System.Type, so the save fails, and the profile must
        // not be listed afterwards.
        await Assert.ThrowsAsync<NotSupportedException>(() => store.SaveProfileAsync(new UnserializableProfile { Name = "Broken" }));

        Assert.Empty(await CreateStore<UnserializableProfile>().GetProfileListAsync());
    }

    [Fact]
    public async Task CancelledListLoad_LeavesTheStoredListWhole()
    {
        PlainProfile first = new() { Name = "First" }, second = new() { Name = "Second" };
        await CreateStore<PlainProfile>().SaveProfileAsync(first);
        var store = CreateStore<PlainProfile>();

        // The token is already cancelled. If the cancelled load left the store thinking its list
        // was empty, the next save would write a list holding only the second profile; the
        // assertion expects both.
        await Assert.ThrowsAnyAsync<OperationCanceledException>(() => store.GetProfileListAsync(new CancellationToken(true)));
        await store.SaveProfileAsync(second);

        Assert.Equal([first.GetIdentifier(), second.GetIdentifier()], await CreateStore<PlainProfile>().GetProfileListAsync());
    }

    [Fact]
    public async Task MissingValueTypeSetting_LoadsAsDefault()
    {
        var settings = new PluginSettingsFileStore("Company", "App", _baseFolder);

        // A value-type key that was never stored yields default(int), 0, rather than throwing, on
        // both the plain and the secret path.
        Assert.Equal(0, await settings.LoadAsync<int>(PluginId, "Missing"));
        Assert.Equal(0, await settings.LoadSecretAsync<int>(PluginId, "Missing"));
    }

    [Fact]
    public async Task SecretProperty_IsStoredProtected_OnWindowsOnly()
    {
        var profile = new SecretProfile { Name = "Secret", Password = "p@ss-123" };
        var store = CreateStore<SecretProfile>();

        // Secret properties rely on Windows data protection; elsewhere the save throws and leaves
        // no profile listed.
        if (!OperatingSystem.IsWindows())
        {
            await Assert.ThrowsAsync<PlatformNotSupportedException>(() => store.SaveProfileAsync(profile));
            Assert.Empty(await CreateStore<SecretProfile>().GetProfileListAsync());
            return;
        }

        await store.SaveProfileAsync(profile);

        Assert.Equal("p@ss-123", (await CreateStore<SecretProfile>().LoadProfileAsync(profile.Guid)).Password);
        // The password must reload intact, yet appear in neither file as plain text.
        Assert.DoesNotContain("p@ss-123", File.ReadAllText(Path.Combine(PluginFolder, "secrets.json")));
        Assert.DoesNotContain("p@ss-123", File.ReadAllText(Path.Combine(PluginFolder, "settings.json")));
    }

    /// <summary>
    /// Closes the generic base over a fixed plug-in identity, so tests can create stores for any
    /// profile type.
    /// </summary>
    public sealed class Store<T>(IPluginSettingsStore settingsStore, IMessenger messenger)
        : ProfileStoreWithRecentAndCurrentBase<T>(new Identity(), settingsStore, messenger)
        where T : NamedIdentifierBase, new();

    public sealed class Identity : IPluginIdentity
    {
        public string Id => PluginId;
    }

    public sealed class PlainProfile : NamedIdentifierBase
    {
        public string Description { get; set; } = "";

        public int Count { get; set; }

        [ProfileExclude]
        public string Transient { get; set; } = "";
    }

    public sealed class OptInProfile : NamedIdentifierBase
    {
        [ProfileInclude]
        public string Kept { get; set; } = "";

        public string Dropped { get; set; } = "";
    }

    public sealed class SecretProfile : NamedIdentifierBase
    {
        [ProfileSecret]
        public string Password { get; set; } = "";
    }

    public sealed class UnserializableProfile : NamedIdentifierBase
    {
        public Type Kind { get; set; } = typeof(int);
    }
}
