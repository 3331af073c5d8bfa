using System.IO.Abstractions;
using System.IO.Abstractions.TestingHelpers;
using System.Net;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Time.Testing;
using Xunit;
using NSubstitute;
using Obvoto.BaseClasses.Core.Globalization;
using Obvoto.BaseClasses.Core.Marketplace;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.BaseClasses.WinUI.Services;
using Obvoto.Studio.Common.Services.Entitlements;
using Obvoto.BaseClasses.Core.WindowsShell;

namespace Obvoto.Tests.Shared;

/// <summary>
/// The marketplace and entitlement services as Studio's App registers them (AddMarketplace, AddStudioEntitlementServices),
/// over a mock file system, fake time, and an HTTP handler that answers what <see cref="Respond"/> says and counts the requests.
/// The gateway setting points at this machine. No session exists until a test signs in.
/// </summary>
internal sealed class StudioMarketplace
{
    public const string Gateway = "http://127.0.0.1/gateway/";

    public readonly IFileSystem FileSystem;
    public readonly CountingTime Time = new();
    public readonly SemaphoreSlim Requests = new(0);
    public readonly List<string> RequestedPaths = [];
    public readonly ISettingsService Settings;
    public readonly IRegionalSettingsProvider Region = Substitute.For<IRegionalSettingsProvider>();
    public readonly ServiceProvider Services;

    public Func<HttpRequestMessage, HttpResponseMessage> Respond = _ => new HttpResponseMessage(HttpStatusCode.NotFound);

    /// <param name="fileSystem">The file system of an earlier run, to start again over its settings and cache; a new mock one by default.</param>
    /// <param name="root">The folder of the settings file and the marketplace's downloads and cache.</param>
    public StudioMarketplace(IFileSystem? fileSystem = null, string root = "/data")
    {
        FileSystem = fileSystem ?? new MockFileSystem();
        Settings = SettingsTests.Open(FileSystem, FileSystem.Path.Combine(root, "settings.json"));
        Settings.Set(MarketplaceSettings.GatewayUris, new() { [MarketplaceDataStructures.Environment.Production] = Gateway });
        var configuration = new MarketplaceConfiguration("Obvoto Studio", "obvoto-studio", "obvoto-studio://", "obvoto-studio");
        Services = new ServiceCollection()
            .AddLogging()
            .AddSingleton(Settings)
            .AddSingleton<IFileSystem>(FileSystem)
            .AddSingleton<TimeProvider>(Time)
            .AddSingleton(new HttpClient(new Handler(this)))
            .AddSingleton(Substitute.For<IEnvironmentWrapper>())
            .AddSingleton(Substitute.For<ILauncherWrapper>())
            .AddSingleton(Substitute.For<IObvotoLinkService>())
            .AddSingleton(Region)
            .AddMarketplace(configuration)
            .AddSingleton(new MarketplaceService(configuration, Settings, FileSystem.Path.Combine(root, "marketplace")))
            .AddStudioEntitlementServices()
            .BuildServiceProvider();
    }

    public T Get<T>() where T : notnull => Services.GetRequiredService<T>();

    /// <summary>Signs a member in, with no login event, as a session restored from an earlier run is.</summary>
    public async Task SignInAsync(string userId = "member-1", string preferredCurrency = "", string countryCode = "")
    {
        var marketplace = Get<IBasicMarketplace>();
        await marketplace.Users.UpdateUserInfoAsync(new UserInfo { Id = userId, Name = "Jane Doe", PreferredCurrency = preferredCurrency, CountryCode = countryCode });
        marketplace.Tokens.SetSession(new MarketplaceToken("access", null, DateTime.UtcNow.AddHours(1)));
    }

    public async Task NextRequestAsync() => Assert.True(await Requests.WaitAsync(TimeSpan.FromSeconds(10)), "no request came");

    /// <summary>Fake time that tells when a timer was set.</summary>
    public sealed class CountingTime() : FakeTimeProvider(new DateTimeOffset(2025, 3, 1, 12, 0, 0, TimeSpan.Zero))
    {
        public readonly SemaphoreSlim TimerSet = new(0);

        public override ITimer CreateTimer(TimerCallback callback, object? state, TimeSpan dueTime, TimeSpan period)
        {
            var timer = base.CreateTimer(callback, state, dueTime, period);
            TimerSet.Release();
            return timer;
        }

        public async Task NextTimerAsync() => Assert.True(await TimerSet.WaitAsync(TimeSpan.FromSeconds(10)), "no timer was set");
    }

    private sealed class Handler(StudioMarketplace marketplace) : HttpMessageHandler
    {
        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            lock (marketplace.RequestedPaths)
            {
                marketplace.RequestedPaths.Add(request.RequestUri!.AbsolutePath);
            }

            var response = marketplace.Respond(request);
            marketplace.Requests.Release();
            return Task.FromResult(response);
        }
    }
}
