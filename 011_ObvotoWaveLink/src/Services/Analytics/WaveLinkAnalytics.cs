/*
 * Collects usage counters for analytics and exposes them through the IAnalytics, marketplace and
 * Stream Deck views. Counts arrive by two routes: messages on the default WeakReferenceMessenger,
 * which are registered in the constructor and dropped in Dispose, and direct calls to
 * OnMainOutputDeviceChange. Marketplace and Stream Deck figures live in two private nested objects
 * that this class changes directly. Installed state, connection state and link clicks are read
 * from services at the moment they are queried. Reset zeroes every counter, including the link
 * click counts held by the link service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommunityToolkit.Mvvm.Messaging;
using Obvoto.BaseClasses.Core.AppInfo;
using Obvoto.BaseClasses.Core.Marketplace;
using Obvoto.BaseClasses.WinUI.Services;
using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.AppLogic.Models.IODevices;
using Obvoto.WaveLink.AppLogic.Services.EventTracker;
using Obvoto.WaveLink.DataTypes.Analytics;
using Obvoto.WaveLink.Services.WebSocket;

namespace Obvoto.WaveLink.Services.Analytics;

internal class WaveLinkAnalytics : IAnalytics,
    IRecipient<AnalyticsEvent>,
    IRecipient<OutputMixAdjustmentEvent>,
    IRecipient<MarketplaceDownloadEvent>,
    IMainOutputDeviceAnalytics,
    IDisposable
{
    /// <summary>
    /// Holds a flag per mix rather than a count; keys are added on the first adjustment and survive
    /// Reset with their value set back to false.
    /// </summary>
    public IDictionary<AudioMixId, bool> OutputMixVolumeAdjustment { get; } = new Dictionary<AudioMixId, bool>();
    public DateTimeOffset AppStartupTime { get; set; }
    public int MainOutputDeviceChanges { get; private set; }
    public IIOAudioDevice? MainOutputDevice { get; set; }

    private readonly MarketplaceAnalyticsImpl _marketplaceAnalytics;
    private readonly StreamDeckAnalyticsImpl _streamDeckAnalytics;
    
    public WaveLinkAnalytics(
        IBasicMarketplace marketplace, 
        IInstalledApplications installedApplications, 
        Lazy<WebSocketService> webSocketService,
        IObvotoLinkService obvotoLinkService)
    {
        _marketplaceAnalytics = new MarketplaceAnalyticsImpl(marketplace);
        _streamDeckAnalytics = new StreamDeckAnalyticsImpl(installedApplications, webSocketService, obvotoLinkService);

        // Registration happens during construction, so messages sent before this object exists are
        // not counted.
        WeakReferenceMessenger.Default.Register<AnalyticsEvent>(this);
        WeakReferenceMessenger.Default.Register<OutputMixAdjustmentEvent>(this);
        WeakReferenceMessenger.Default.Register<MarketplaceDownloadEvent>(this);
    }

    public IMarketplaceAnalytics MarketplaceAnalytics => _marketplaceAnalytics;
    public IStreamDeckAnalytics StreamDeckAnalytics => _streamDeckAnalytics;
    
    public void Reset()
    {
        foreach (var mixId in OutputMixVolumeAdjustment.Keys)
        {
            OutputMixVolumeAdjustment[mixId] = false;
        }
        
        MainOutputDeviceChanges = 0;
        _streamDeckAnalytics.Reset();
        _marketplaceAnalytics.Reset();
    }
    
    void IRecipient<AnalyticsEvent>.Receive(AnalyticsEvent message)
    {
        // Adds the message's Count rather than one, so an event with Count 3 raises the total by
        // 3; event types not listed are ignored.
        switch (message.EventType)
        {
            case AnalyticsEventType.MarketplaceVisit:
                _marketplaceAnalytics.VisitsInTotal += message.Count;
                break;
            case AnalyticsEventType.StreamDeckMethodSetChannel:
                _streamDeckAnalytics.MethodSetChannelTotal += message.Count;
                break;
            case AnalyticsEventType.StreamDeckMethodAddToChannel:
                _streamDeckAnalytics.MethodAddToChannelTotal += message.Count;
                break;
            case AnalyticsEventType.StreamDeckMethodSetMix:
                _streamDeckAnalytics.MethodSetMixTotal += message.Count;
                break;
            case AnalyticsEventType.StreamDeckMethodSetInputDevice:
                _streamDeckAnalytics.MethodSetInputDeviceTotal += message.Count;
                break;
            case AnalyticsEventType.StreamDeckMethodSetOutputDevice:
                _streamDeckAnalytics.MethodSetOutputDeviceTotal += message.Count;
                break;
            case AnalyticsEventType.StreamDeckMethodCreateProfileRequest:
                _streamDeckAnalytics.MethodCreateProfileRequestTotal += message.Count;
                break;
        }
    }

    void IRecipient<OutputMixAdjustmentEvent>.Receive(OutputMixAdjustmentEvent message)
    {
        // Setting true again on repeated adjustments changes nothing, so the value only tells
        // whether the mix was adjusted since the last Reset.
        OutputMixVolumeAdjustment[message.AudioMixId] = true;
    }

    public void OnMainOutputDeviceChange(IIOAudioDevice mainOutputDevice, bool initial = false)
    {
        MainOutputDevice = mainOutputDevice;
        
        // The initial call records the starting device without counting it: one initial call
        // followed by two switches leaves MainOutputDeviceChanges at 2.
        if (!initial)
        {
            MainOutputDeviceChanges++;
        }
    }

    void IRecipient<MarketplaceDownloadEvent>.Receive(MarketplaceDownloadEvent message)
    {
        // Counts every event, while the list below keeps only infos that Contains does not already
        // find, so the same download started twice gives a total of 2 and one list entry.
        _marketplaceAnalytics.DownloadsInTotal++;

        if (!_marketplaceAnalytics.MPDownloadInfos.Contains(message.DownloadInfo))
        {
            _marketplaceAnalytics.MPDownloadInfos.Add(message.DownloadInfo);
        }
    }

    public void Dispose()
    {
        // Drops all three message registrations made in the constructor.
        WeakReferenceMessenger.Default.UnregisterAll(this);
    }

    /// <summary>
    /// Plain counters set by the outer class; only IsLoggedIn reads state at query time.
    /// </summary>
    private class MarketplaceAnalyticsImpl : IMarketplaceAnalytics
    {
        public MarketplaceAnalyticsImpl(IBasicMarketplace marketplace)
        {
            _marketplace = marketplace;
            MPDownloadInfos = new List<MarketplaceDownloadInfo>();
        }
        
        public void Reset()
        {
            VisitsInTotal = 0;
            DownloadsInTotal = 0;
            // Clears the list rather than replacing it, so a reference obtained earlier through
            // MPDownloadInfos also sees it emptied.
            MPDownloadInfos.Clear();
        }
        
        public bool IsLoggedIn => _marketplace.Users.IsLogged();
        public int VisitsInTotal { get; set; }
        public int DownloadsInTotal { get; set; }
        public IList<MarketplaceDownloadInfo> MPDownloadInfos { get; set; }
        
        private readonly IBasicMarketplace _marketplace;
    }

    private class StreamDeckAnalyticsImpl : IStreamDeckAnalytics
    {
        public StreamDeckAnalyticsImpl(
            IInstalledApplications installedApplications,
            Lazy<WebSocketService> webSocketService,
            IObvotoLinkService obvotoLinkService)
        {
            _installedApplications = installedApplications;
            _webSocketService = webSocketService;
            _obvotoLinkService = obvotoLinkService;
        }
        
        public void Reset()
        {
            MethodSetChannelTotal = 0;
            MethodAddToChannelTotal = 0;
            MethodSetMixTotal = 0;
            MethodSetInputDeviceTotal = 0;
            MethodSetOutputDeviceTotal = 0;
            MethodCreateProfileRequestTotal = 0;
            
            // Also resets the click counts kept by the link service, which are shared state
            // outside this object.
            _obvotoLinkService.ResetLinkClickCounts();
        }
        
        private AppInfo? GetStreamDeckApp()
        {
            // Returns the first installed application whose display name contains the text, using
            // string.Contains's ordinal, case-sensitive match; the search runs again on every
            // property read.
            return _installedApplications.Applications.FirstOrDefault(appInfo => 
                appInfo.DisplayName.Contains("Stream Deck"));
        }
        
        public bool IsInstalled => GetStreamDeckApp() is not null;
        
        /// <summary>
        /// False both when the app is not found and when it is found but not running.
        /// </summary>
        public bool IsRunning => GetStreamDeckApp()?.IsRunning is true;
        
        /// <summary>
        /// Reading this creates the lazily built WebSocket service if it does not exist yet.
        /// </summary>
        public bool IsConnected => _webSocketService.Value.HasConnectedClients;
        
        public int MethodSetChannelTotal { get; set; }
        public int MethodAddToChannelTotal { get; set; }
        public int MethodSetMixTotal { get; set; }
        public int MethodSetInputDeviceTotal { get; set; }
        public int MethodSetOutputDeviceTotal { get; set; }
        public int MethodCreateProfileRequestTotal { get; set; }
        
        public int LinkClickAppTotal => GetLinkCount("ewlhelp_streamdeck_app");
        public int LinkClickPluginTotal => GetLinkCount("ewlhelp_streamdeck_plugin");
        public int LinkClickExploreTotal => GetLinkCount("ewlhelp_streamdeck_explore");
        
        private int GetLinkCount(string linkName)
        {
            // A link that was never clicked has no entry and reads as 0.
            return _obvotoLinkService.LinkClickCounts.TryGetValue(linkName, out var count) ? count : 0;
        }
        
        private readonly IInstalledApplications _installedApplications;
        private readonly Lazy<WebSocketService> _webSocketService;
        private readonly IObvotoLinkService _obvotoLinkService;
    } 
}
