using Obvoto.WaveLink.AppLogic.Models.IODevices;

namespace Obvoto.WaveLink.AppLogic.Services.EventTracker;

/// <summary>
/// The usage counters that the Wave Link snapshot event reports; the program collects them.
/// </summary>
public interface IAnalytics
{
    DateTimeOffset AppStartupTime { get; set; }

    IIOAudioDevice? MainOutputDevice { get; }

    int MainOutputDeviceChanges { get; }

    IMarketplaceAnalytics MarketplaceAnalytics { get; }

    IStreamDeckAnalytics StreamDeckAnalytics { get; }
}

/// <summary>
/// Marketplace visits and downloads since the last snapshot.
/// </summary>
public interface IMarketplaceAnalytics
{
    bool IsLoggedIn { get; }

    int VisitsInTotal { get; }

    int DownloadsInTotal { get; }

    IList<MarketplaceDownloadInfo> MPDownloadInfos { get; }
}

/// <summary>
/// Stream Deck presence and the plug-in requests and help link clicks since the last snapshot.
/// </summary>
public interface IStreamDeckAnalytics
{
    bool IsInstalled { get; }

    bool IsRunning { get; }

    bool IsConnected { get; }

    int MethodSetChannelTotal { get; }

    int MethodAddToChannelTotal { get; }

    int MethodSetMixTotal { get; }

    int MethodSetInputDeviceTotal { get; }

    int MethodSetOutputDeviceTotal { get; }

    int MethodCreateProfileRequestTotal { get; }

    int LinkClickAppTotal { get; }

    int LinkClickPluginTotal { get; }

    int LinkClickExploreTotal { get; }
}
