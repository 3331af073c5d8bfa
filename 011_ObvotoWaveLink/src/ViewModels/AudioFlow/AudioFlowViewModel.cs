/*
 * Holds the dependencies, the bound node, connection and issue collections, and the bookkeeping
 * shared by the build and selection code. The constructor stores the services and attaches
 * handlers for the mixer, Wave device settings, settings, soundboard target and optional fake app
 * catalog. It then builds the graph once, so the collections are filled as soon as the instance
 * exists.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.IO;
using System.Linq;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.UI.Dispatching;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.ProcessIcons;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInputMix;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioMix;
using Obvoto.WaveLink.AppLogic.Models.IODevices;
using Obvoto.WaveLink.AppLogic.Services.AudioMixing;
using Obvoto.WaveLink.AppLogic.Events;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;
using Obvoto.WaveLink.AppLogic.Services.Mocks;
using Obvoto.WaveLink.AppLogic.Services.Soundboard;
using Obvoto.WaveLink.Services;

namespace Obvoto.WaveLink.ViewModels.AudioFlow
{
    /// <summary>
    /// The read-mostly view model for the Audio Flow page: builds the four-column node/connection graph from
    /// the live AudioMixer + SoundboardService state (AudioFlowViewModel.Build) and hosts the selection/
    /// highlight behaviour (AudioFlowViewModel.Selection).
    /// </summary>
    public sealed partial class AudioFlowViewModel : ObservableObject, IDisposable
    {
        /// <summary>
        /// Shared key for the soundboard entry in channel descriptions and in soundboard input node
        /// ids.
        /// </summary>
        private const string SoundboardDescriptionKey = "soundboard";

        private readonly IAudioMixer _audioMixer;
        private readonly IDispatcherQueueWrapper _dispatcherQueueWrapper;
        private readonly IDeviceSupportService _deviceSupportService;
        private readonly ISettingsService _settingsService;
        private readonly IProcessIconCache _processIconCache;
        /// <summary>
        /// Objects whose PropertyChanged currently reaches OnDevicePropertyChanged; cleared and
        /// refilled on each build.
        /// </summary>
        private readonly List<INotifyPropertyChanged> _subscribedDevices = new();
        /// <summary>
        /// Each session collection is stored with its exact handler delegate so that the same
        /// delegate can be removed later.
        /// </summary>
        private readonly List<(INotifyCollectionChanged Source, NotifyCollectionChangedEventHandler Handler)> _subscribedSessions = new();
        /// <summary>
        /// Keyed by object identity, regardless of any Equals override, so each device instance
        /// keeps its own list of node ids.
        /// </summary>
        private readonly Dictionary<IIOAudioDevice, List<string>> _volumeNodeIds = new(ReferenceEqualityComparer.Instance);
        /// <summary>
        /// Maps a (channel node id, mix node id) pair to the route's own volume and mute; it holds
        /// active routes only.
        /// </summary>
        private readonly Dictionary<(string ChannelNodeId, string MixNodeId), (float Volume, bool IsMuted)> _inputMixLookup = new();
        private readonly ISoundboardService _soundboardService;
        private readonly IPresentationFakeAppCatalog? _presentationFakeAppCatalog;
        private readonly IPresentationModeDisplay? _presentationModeDisplay;
        /// <summary>
        /// For each subscribed input-mix object, the node pair used as its key in _inputMixLookup;
        /// keyed by identity.
        /// </summary>
        private readonly Dictionary<IAudioInputMixModel, (string ChannelNodeId, string MixNodeId)> _subscribedInputMixes = new(ReferenceEqualityComparer.Instance);
        /// <summary>
        /// Either 0 or 1, and changed only through Interlocked calls in ScheduleRebuild.
        /// </summary>
        private int _rebuildScheduled;

        // Source collections of the flow graph; populated by BuildFlowGraph.
        public ObservableCollection<AudioFlowNodeViewModel> InputNodes { get; } = new();
        public ObservableCollection<AudioFlowNodeViewModel> ChannelNodes { get; } = new();
        public ObservableCollection<AudioFlowNodeViewModel> MixNodes { get; } = new();
        public ObservableCollection<AudioFlowNodeViewModel> OutputNodes { get; } = new();
        public ObservableCollection<AudioFlowConnectionViewModel> Connections { get; } = new();
        public ObservableCollection<AudioFlowIssueViewModel> Issues { get; } = new();

        public int LastAcknowledgedIssueCount { get; set; } = -1;

        /// <summary>
        /// Raised at the end of every BuildFlowGraph, after all collections are reconciled.
        /// </summary>
        public event EventHandler? GraphRebuilt;

        public AudioFlowViewModel(IAudioMixer audioMixer, IDispatcherQueueWrapper dispatcherQueueWrapper, IDeviceSupportService deviceSupportService, ISettingsService settingsService, IProcessIconCache processIconCache, ISoundboardService soundboardService, IPresentationFakeAppCatalog? presentationFakeAppCatalog = null, IPresentationModeDisplay? presentationModeDisplay = null)
        {
            _presentationFakeAppCatalog = presentationFakeAppCatalog;
            _presentationModeDisplay = presentationModeDisplay;
            _audioMixer = audioMixer;
            _dispatcherQueueWrapper = dispatcherQueueWrapper;
            _deviceSupportService = deviceSupportService;
            _settingsService = settingsService;
            _processIconCache = processIconCache;
            _soundboardService = soundboardService;

            // Handlers are attached before the first build, so changes from this point on schedule
            // rebuilds; Dispose detaches the same set.
            _audioMixer.AudioMixChanged += OnAudioMixChanged;
            _deviceSupportService.WaveDeviceSettingsUpdated += OnWaveDeviceSettingsUpdated;
            _settingsService.Changed += OnSettingsChanged;
            _soundboardService.PlaybackTargetChanged += OnSoundboardPlaybackTargetChanged;
            if (_presentationFakeAppCatalog is not null)
                _presentationFakeAppCatalog.Changed += OnPresentationFakeAppsChanged;

            // The first build runs directly on the constructing thread rather than through
            // ScheduleRebuild.
            BuildFlowGraph();
        }

        private void OnPresentationFakeAppsChanged(object? sender, EventArgs e)
        {
            ScheduleRebuild();
        }

        /// <summary>
        /// Appends the name to the node key, so descriptions stay apart even for entries with the
        /// same id and icon file.
        /// </summary>
        private static string FakeAppDescriptionKey(PresentationFakeApp fakeApp) => FakeAppNodeKey(fakeApp) + "-" + fakeApp.Name;

        // Flow node ids must be stable and unique per fake app entry, including cases where several
        // fake entries share the same id; the icon file name keeps them apart.
        private static string FakeAppNodeKey(PresentationFakeApp fakeApp) =>
            $"fake-{fakeApp.Id}-{Path.GetFileNameWithoutExtension(fakeApp.IconPath)}";
    }
}
