/*
 * Turns the mixer's current inputs, mixes, input-to-mix routes and output sinks into four columns
 * of flow nodes, with the connections between them and a list of issues, and keeps them current.
 * Mixer, soundboard-target, session and device notifications all go through ScheduleRebuild, which
 * keeps at most one BuildFlowGraph queued on the dispatcher at a time. BuildFlowGraph first drops
 * its device, session and input-mix subscriptions, then adds them again while it walks the model.
 * Nodes are first described as AudioFlowNodeState values and then reconciled by id into the
 * existing observable collections. ApplyNodeState handles both newly created and updated nodes.
 * Icon setting changes skip the rebuild and patch icons on existing nodes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.ProcessIcons;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveLink.ViewModels.WaveCast;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInputMix;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioMix;
using Obvoto.WaveLink.AppLogic.Models.DeviceSettings;
using Obvoto.WaveLink.AppLogic.Models.IODevices;
using Obvoto.WaveLink.AppLogic.Services.AudioMixing;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;
using Obvoto.WaveLink.AppLogic.Services.Mocks;
using Obvoto.WaveLink.AppLogic.Services.Soundboard;
using Obvoto.WaveLink.AppLogic.Events;
using Obvoto.WaveLink.AppLogic.Settings;
using Obvoto.WaveLink.Helpers;
using Obvoto.WaveLink.ViewModels.ObvotoDevice;
using Obvoto.WaveLink.ViewModels.MixingTable;
using Obvoto.WaveLink.Services;
using Obvoto.WaveLink.Views.Resources.Icons;

namespace Obvoto.WaveLink.ViewModels.AudioFlow
{
    /// <summary>
    /// Graph construction: (re)building the node/connection set from the live AudioMixer/SoundboardService
    /// state and pushing each node's render contract through ApplyNodeState, plus the device/input-mix
    /// subscriptions that keep incremental updates (volume/mute/settings) flowing between rebuilds.
    /// </summary>
    public sealed partial class AudioFlowViewModel
    {
        /// <summary>
        /// Ignores the event details; any mixer collection change asks for a full rebuild, and
        /// ScheduleRebuild collapses a burst of them into one build.
        /// </summary>
        private void OnAudioMixChanged(object? sender, IAudioMixCollectionChangedEventArgs args)
        {
            ScheduleRebuild();
        }

        /// <summary>
        /// A new soundboard output target can move the soundboard entry to a different channel, so
        /// the whole graph is rebuilt.
        /// </summary>
        private void OnSoundboardPlaybackTargetChanged(object? sender, EventArgs e)
        {
            ScheduleRebuild();
        }

        /// <summary>
        /// Only the Icons section matters and every other section returns at once; icon edits
        /// change images only, so existing nodes are patched instead of rebuilding the graph.
        /// </summary>
        private void OnSettingsChanged(object? sender, (string Section, string Key) e)
        {
            if (e.Section != "Icons")
                return;

            if (e.Key == "MixIcons")
            {
                // Queued on the dispatcher so the bound node properties are set from the
                // dispatcher queue's thread.
                _dispatcherQueueWrapper.TryEnqueue(() =>
                {
                    foreach (var mix in _audioMixer.Mixes)
                    {
                        // Mix node ids follow the mix-{AudioMixId} format used in BuildFlowGraph;
                        // a mix that has no node yet is skipped.
                        var mixNode = MixNodes.FirstOrDefault(n => n.Id == $"mix-{mix.AudioMixId}");
                        if (mixNode != null)
                            mixNode.MixIconId = GetMixIconId(mix.AudioMixId.Id);
                    }
                });
            }
            else if (e.Key == "InputIcons")
            {
                _dispatcherQueueWrapper.TryEnqueue(() =>
                {
                    // The dictionary is read once per change and keyed by the input's Id string;
                    // inputs missing from it fall back to the default input icon.
                    var inputIcons = _settingsService.Get<IDictionary<string, Guid>>(AppLogicSettings.InputIcons);
                    foreach (var input in _audioMixer.Inputs)
                    {
                        var channelNode = ChannelNodes.FirstOrDefault(n => n.Id == $"channel-{input.InputId}");
                        if (channelNode != null)
                            channelNode.ChannelSelectedIcon = inputIcons.TryGetValue(input.InputId.Id, out var iconId) ? iconId : IconIds.DefaultInputId;
                    }
                });
            }
        }

        /// <summary>
        /// A custom icon from the MixIcons setting wins; otherwise IconIds supplies the default for
        /// that mix id.
        /// </summary>
        private Guid GetMixIconId(string mixId)
        {
            var customIcons = _settingsService.Get<IDictionary<string, Guid>>(AppLogicSettings.MixIcons);
            return customIcons.TryGetValue(mixId, out var iconId) ? iconId : IconIds.GetDefaultMixIconId(mixId);
        }

        /// <summary>
        /// Same lookup as the InputIcons branch of OnSettingsChanged, used here while channel
        /// states are built.
        /// </summary>
        private Guid GetChannelIconId(IAudioInputModel input)
        {
            var inputIcons = _settingsService.Get<IDictionary<string, Guid>>(AppLogicSettings.InputIcons);
            return inputIcons.TryGetValue(input.InputId.Id, out var iconId) ? iconId : IconIds.DefaultInputId;
        }

        /// <summary>
        /// Reconciles the node's ChannelInputDescriptions with the entries its state calls for,
        /// matched through DescriptionKey, so existing descriptions and their async icons are kept
        /// and only missing ones are created. A soundboard input node gets exactly one soundboard
        /// entry. Channel nodes derive their entries from ChannelIconSource. Every other node ends
        /// with none.
        /// </summary>
        private void SyncChannelIcons(AudioFlowNodeViewModel node, AudioFlowNodeState state)
        {
            var desired = node.ChannelInputDescriptions;
            if (state.InputType == AudioFlowInputType.Soundboard)
            {
                ObservableCollectionSync.Sync(desired, new[] { SoundboardDescriptionKey },
                    DescriptionKey, key => key,
                    _ => new SoundboardInputDescription(InputGroupType.WaveLinkFeatures));
                return;
            }

            switch (state.ChannelIconSource)
            {
                case IVirtualAudioInputModel virtualInput:
                    // Each entry pairs a key with a factory, so a description object is only
                    // constructed when Sync finds that key missing.
                    var entries = new List<(string Key, Func<IAsyncInputDescription> Create)>();
                    foreach (var session in virtualInput.AudioSessions)
                    {
                        var localSession = session;
                        entries.Add((localSession.AppInfo.GetCacheKey(), () => new AppInputDescription(
                            localSession, _processIconCache.GetAsyncImageSource(localSession.AppInfo), _dispatcherQueueWrapper,
                            InputGroupType.ActiveApps, presentationModeDisplay: _presentationModeDisplay)));
                    }
                    // The soundboard entry is listed after the app sessions, and fake app entries
                    // after that.
                    if (state.HasSoundboard)
                        entries.Add((SoundboardDescriptionKey, () => new SoundboardInputDescription(InputGroupType.WaveLinkFeatures)));
                    foreach (var fakeApp in state.FakeApps)
                    {
                        var localFake = fakeApp;
                        entries.Add((FakeAppDescriptionKey(localFake),
                            () => new FakeAppInputDescription(localFake, InputGroupType.InstalledApps, _presentationModeDisplay)));
                    }
                    ObservableCollectionSync.Sync(desired, entries, DescriptionKey, entry => entry.Key, entry => entry.Create());
                    break;
                // A hardware channel shows one description for its device, keyed by the input id,
                // with an image chosen from the device's color variant.
                case IHardwareAudioInputModel hardwareInput:
                    ObservableCollectionSync.Sync(desired, new[] { hardwareInput }, DescriptionKey, input => input.InputId.Id,
                        hardware => new AudioInputDescription(hardware, _dispatcherQueueWrapper,
                            new DeviceImageSelector(_deviceSupportService.GetHardwareColorVariant(hardware.InputId.Id), HardwareType.Default)));
                    break;
                // Channels of other input types end up empty, as do input, mix and output nodes,
                // whose ChannelIconSource is not set. Clear is skipped when the collection is
                // already empty, so no reset notification is raised for nothing.
                default:
                    if (desired.Count > 0)
                        desired.Clear();
                    break;
            }
        }

        /// <summary>
        /// Turns an existing description back into the key its factory was registered under in
        /// SyncChannelIcons, so Sync can match them. Arms are tested top to bottom, so a type that
        /// fits several arms takes the first one. Anything unmatched is keyed by its Name.
        /// </summary>
        private static string DescriptionKey(IAsyncInputDescription description) => description switch
        {
            ISoundboardInputDescription => SoundboardDescriptionKey,
            FakeAppInputDescription fakeAppDescription => FakeAppDescriptionKey(fakeAppDescription.FakeApp),
            IAppInputDescription appDescription => appDescription.AudioApp.AppInfo.GetCacheKey(),
            IAudioInputDescription inputDescription => inputDescription.AudioInput.InputId.Id,
            _ => description.Name
        };

        /// <summary>
        /// _rebuildScheduled works as a 0/1 flag. The first caller flips it from 0 to 1 and queues
        /// one BuildFlowGraph, and later callers return until the queued work resets it. Example:
        /// three device events in a row produce one queued rebuild.
        /// </summary>
        private void ScheduleRebuild()
        {
            if (Interlocked.CompareExchange(ref _rebuildScheduled, 1, 0) != 0)
                return;

            if (!_dispatcherQueueWrapper.TryEnqueue(() =>
            {
                // Reset before building, so a change arriving while BuildFlowGraph runs queues
                // another rebuild instead of being swallowed.
                Interlocked.Exchange(ref _rebuildScheduled, 0);
                BuildFlowGraph();
            }))
            {
                // If the dispatcher refuses the work, the flag is cleared so that the next
                // notification can try again.
                Interlocked.Exchange(ref _rebuildScheduled, 0);
            }
        }

        /// <summary>
        /// (Re)builds the whole node/connection set from the live AudioMixer/SoundboardService state. ScheduleRebuild
        /// coalesces bursts of mixer/settings notifications into a single call. Re-registers device, session and
        /// input-mix subscriptions so incremental updates keep flowing between rebuilds.
        /// </summary>
        public void BuildFlowGraph()
        {
            // Every old subscription is dropped first, and UnsubscribeDevices also clears the
            // volume map. The walk below adds them back for each object still in the model, so
            // objects that have left the model no longer reach the handlers.
            UnsubscribeDevices();
            UnsubscribeInputMixes();

            foreach (var (source, handler) in _subscribedSessions)
                source.CollectionChanged -= handler;
            _subscribedSessions.Clear();

            // States are collected into fresh lists and only applied to the bound collections at
            // the end, in one reconcile step per column.
            var newInputStates = new List<AudioFlowNodeState>();
            var newChannelStates = new List<AudioFlowNodeState>();
            var newMixStates = new List<AudioFlowNodeState>();
            var newOutputStates = new List<AudioFlowNodeState>();
            var newConnections = new List<AudioFlowConnectionViewModel>();

            // Refilled below from the active input mixes only; the selection code reads it to show
            // in-mix volumes.
            _inputMixLookup.Clear();

            // Hide inputs flagged IsHiddenFromMixes from the flow entirely.
            var inputs = _audioMixer.Inputs.Where(i => !i.IsHiddenFromMixes).ToList();
            var mixes = _audioMixer.Mixes;
            var inputMixes = _audioMixer.InputMixes;

            // The soundboard's current output target marks the channel that "owns" the soundboard.
            var soundboardOutputInputId = _soundboardService.GetCurrentOutputInputId();
            // Without a catalog there are no fake apps, and every channel behaves as if none were
            // configured.
            IReadOnlyList<PresentationFakeApp> visibleFakeApps = _presentationFakeAppCatalog?.VisibleFakeApps ?? Array.Empty<PresentationFakeApp>();

            foreach (var input in inputs)
            {
                // Node ids are built from model ids plus a column prefix (channel-, input-, mix-,
                // output-). Connections, issues, the icon handler and FindNodeById all rely on
                // these same formats.
                var channelNodeId = $"channel-{input.InputId}";
                // Compares the soundboard's output id with the raw Id string of the input; a null
                // target marks no channel.
                var isSoundboardApp = soundboardOutputInputId is not null && input.InputId.Id == soundboardOutputInputId;
                // Fake apps attach only to virtual inputs whose InputId string matches the fake
                // app's InputId.
                var fakeApps = input is IVirtualAudioInputModel ? visibleFakeApps.Where(fakeApp => fakeApp.InputId == input.InputId.Id).ToList() : new List<PresentationFakeApp>();
                var isHardwareMuted = IsHardwareMuted(input);
                // A channel counts as muted when either its own mute or the hardware mute is on;
                // Status follows the same combined flag.
                var channelDerivedIsMuted = input.IsMuted || isHardwareMuted;
                newChannelStates.Add(new AudioFlowNodeState
                {
                    Id = channelNodeId,
                    Column = AudioFlowColumnType.Channel,
                    Name = input.Name,
                    IsMuted = channelDerivedIsMuted,
                    Volume = input.Volume,
                    Status = channelDerivedIsMuted ? AudioFlowNodeStatus.Muted : AudioFlowNodeStatus.Active,
                    ChannelSelectedIcon = GetChannelIconId(input),
                    ChannelIconSource = input,
                    HasSoundboard = isSoundboardApp,
                    FakeApps = fakeApps,
                });
                SubscribeDevice(input);
                // The channel node's volume mirrors the input, and registering it lets a later
                // Volume change update the node without a rebuild.
                RegisterVolumeNode(input, channelNodeId);

                // Sessions being added to or removed from a virtual input add or remove app input
                // nodes, so any change triggers a rebuild. The handler is kept together with its
                // source so it can be detached on the next rebuild or in Dispose.
                if (input is IVirtualAudioInputModel virtualInput && virtualInput.AudioSessions is INotifyCollectionChanged sessions)
                {
                    NotifyCollectionChangedEventHandler onSessionsChanged = (_, _) => ScheduleRebuild();
                    sessions.CollectionChanged += onSessionsChanged;
                    _subscribedSessions.Add((sessions, onSessionsChanged));
                }

                // A virtual input with at least one session, the soundboard or a fake app gets one
                // input node per entry; otherwise the else branch gives it a single placeholder
                // node.
                if (input is IVirtualAudioInputModel virtualInput2 &&
                    (virtualInput2.AudioSessions.Count > 0 || isSoundboardApp || fakeApps.Count > 0))
                {
                    foreach (var session in virtualInput2.AudioSessions)
                    {
                        var appName = session.AppInfo.DisplayName;
                        // Sessions without a display name get neither a node nor a connection.
                        if (string.IsNullOrEmpty(appName))
                            continue;

                        var inputNodeId = $"input-{input.InputId}-{session.AppInfo.GetCacheKey()}";
                        // Two sessions of the same app (same cache key) on one input share a
                        // single node, and RegisterVolumeNode ignores the repeated id.
                        if (!newInputStates.Any(state => state.Id == inputNodeId))
                        {
                            newInputStates.Add(new AudioFlowNodeState
                            {
                                Id = inputNodeId,
                                Column = AudioFlowColumnType.Input,
                                Name = appName,
                                IsMuted = input.IsMuted,
                                Volume = input.Volume,
                                InputType = AudioFlowInputType.Software,
                                InputApp = session,
                            });
                        }
                        RegisterVolumeNode(input, inputNodeId);

                        newConnections.Add(new AudioFlowConnectionViewModel(
                            inputNodeId, channelNodeId,
                            AudioFlowConnectionType.InputToChannel,
                            input.IsMuted));
                    }

                    if (isSoundboardApp)
                    {
                        // The soundboard input node has an empty name and a fixed icon from
                        // AppLogicSettings; SyncChannelIcons gives it the soundboard description
                        // through its InputType.
                        var soundboardInputNodeId = $"input-{input.InputId}-{SoundboardDescriptionKey}";
                        newInputStates.Add(new AudioFlowNodeState
                        {
                            Id = soundboardInputNodeId,
                            Column = AudioFlowColumnType.Input,
                            Name = string.Empty,
                            IsMuted = input.IsMuted,
                            Volume = input.Volume,
                            InputType = AudioFlowInputType.Soundboard,
                            ChannelSelectedIcon = AppLogicSettings.SoundboardInputIconId,
                        });
                        RegisterVolumeNode(input, soundboardInputNodeId);

                        newConnections.Add(new AudioFlowConnectionViewModel(
                            soundboardInputNodeId, channelNodeId,
                            AudioFlowConnectionType.InputToChannel,
                            input.IsMuted));
                    }

                    foreach (var fakeApp in fakeApps)
                    {
                        // Uses FakeAppNodeKey, so fake entries that share an id still get separate
                        // nodes.
                        var fakeAppNodeId = $"input-{input.InputId}-{FakeAppNodeKey(fakeApp)}";
                        newInputStates.Add(new AudioFlowNodeState
                        {
                            Id = fakeAppNodeId,
                            Column = AudioFlowColumnType.Input,
                            Name = fakeApp.Name,
                            IsMuted = input.IsMuted,
                            Volume = input.Volume,
                            InputType = AudioFlowInputType.Software,
                            InputFakeApp = fakeApp,
                        });
                        RegisterVolumeNode(input, fakeAppNodeId);

                        newConnections.Add(new AudioFlowConnectionViewModel(
                            fakeAppNodeId, channelNodeId,
                            AudioFlowConnectionType.InputToChannel,
                            input.IsMuted));
                    }
                }
                else
                {
                    // Single-node fallback: a hardware input shows its device, and a virtual input
                    // with nothing feeding it shows an empty NoInput placeholder.
                    var inputNodeId = $"input-{input.InputId}";
                    var isVirtual = input is IVirtualAudioInputModel;
                    string nodeName;
                    bool nodeIsMuted;
                    AudioFlowNodeStatus nodeStatus;

                    if (input is IHardwareAudioInputModel hardwareInput)
                    {
                        var hw = hardwareInput.HardwareDevice;
                        // Name preference: the device model's friendly name, then the device's
                        // friendly name, then its name, then the input's own name.
                        nodeName = hw.AudioDeviceModel?.FriendlyName ?? hw.FriendlyName ?? hw.Name ?? input.Name;
                        // Same test as IsHardwareMuted: the Wave device's IsMuteOn setting, or the
                        // device's own mute flag.
                        nodeIsMuted = (input is IWaveHardwareAudioInputModel && _deviceSupportService.GetDeviceSettingsParameterByInputId<bool>(input.InputId, DeviceSettingParameters.Input.IsMuteOn)) || hw.IsMuted;
                        // The hardware device object is subscribed as well as the input, so its
                        // own mute or name changes also schedule a rebuild.
                        SubscribeDevice(hw);
                        // Absence ranks above mute, so a device that is both unplugged and muted
                        // shows NotPresent.
                        nodeStatus = !hardwareInput.IsHardwareDevicePresent ? AudioFlowNodeStatus.NotPresent
                            : nodeIsMuted ? AudioFlowNodeStatus.Muted
                            : AudioFlowNodeStatus.Active;
                    }
                    else
                    {
                        nodeName = input.Name;
                        nodeIsMuted = false;
                        nodeStatus = AudioFlowNodeStatus.Empty;
                    }

                    // Virtual inputs ignore nodeName and nodeStatus and use the input's own mute;
                    // hardware inputs use the device-derived values.
                    newInputStates.Add(new AudioFlowNodeState
                    {
                        Id = inputNodeId,
                        Column = AudioFlowColumnType.Input,
                        Name = isVirtual ? string.Empty : nodeName,
                        IsMuted = isVirtual ? input.IsMuted : nodeIsMuted,
                        Volume = input.Volume,
                        InputType = isVirtual ? AudioFlowInputType.NoInput : AudioFlowInputType.Hardware,
                        Status = isVirtual ? AudioFlowNodeStatus.Empty : nodeStatus,
                    });
                    RegisterVolumeNode(input, inputNodeId);

                    newConnections.Add(new AudioFlowConnectionViewModel(
                        inputNodeId, channelNodeId,
                        AudioFlowConnectionType.InputToChannel,
                        isVirtual ? input.IsMuted : nodeIsMuted));
                }
            }

            // Computed once so that each channel-to-mix connection below can be drawn muted when
            // its hardware source is muted.
            var mutedHardwareInputIds = inputs.Where(IsHardwareMuted).Select(i => i.InputId).ToHashSet();

            foreach (var mix in mixes)
            {
                var mixNodeId = $"mix-{mix.AudioMixId}";
                // Only active routes count toward the mix's channel count, and only they get
                // connections below.
                var activeChannelCount = inputMixes.Count(im => im.AudioMixId.Equals(mix.AudioMixId) && im.IsActive);
                var mixIsMuted = mix.Device.IsMuted;
                newMixStates.Add(new AudioFlowNodeState
                {
                    Id = mixNodeId,
                    Column = AudioFlowColumnType.Mix,
                    Name = mix.Name,
                    IsMuted = mixIsMuted,
                    Volume = mix.Device.Volume,
                    Status = mixIsMuted ? AudioFlowNodeStatus.Muted : AudioFlowNodeStatus.Active,
                    ActiveChannelCount = activeChannelCount,
                    MixIconId = GetMixIconId(mix.AudioMixId.Id),
                });
                // The mix's device drives mix mute, name and volume updates between rebuilds.
                SubscribeDevice(mix.Device);
                RegisterVolumeNode(mix.Device, mixNodeId);

                foreach (var inputMix in inputMixes
                    .Where(im => im.AudioMixId.Equals(mix.AudioMixId) && im.IsActive))
                {
                    var channelNodeId = $"channel-{inputMix.AudioInputId}";
                    // A route is drawn muted if it is muted in this mix, on the channel itself, or
                    // at the hardware.
                    var isMixedInputMuted = inputMix.IsMuted || inputMix.AudioInputModel.IsMuted || mutedHardwareInputIds.Contains(inputMix.AudioInputId);
                    // Stores the route's own volume and mute rather than the combined flag,
                    // because ApplyInputMixPersistedState compares these values against the
                    // model's.
                    _inputMixLookup[(channelNodeId, mixNodeId)] = (inputMix.Volume, inputMix.IsMuted);
                    // Keyed by the input-mix object, so an object that is already subscribed keeps
                    // its first node pair.
                    SubscribeInputMix(inputMix, channelNodeId, mixNodeId);
                    newConnections.Add(new AudioFlowConnectionViewModel(
                        channelNodeId, mixNodeId,
                        AudioFlowConnectionType.ChannelToMix,
                        isMixedInputMuted));
                }

                // An output fed by several mixes gets one node but one connection per mix;
                // subscribing and volume registration skip the repeats.
                foreach (var output in mix.OutputDevicesSink)
                {
                    var outputNodeId = $"output-{output.DeviceId}";
                    if (!newOutputStates.Any(state => state.Id == outputNodeId))
                    {
                        // Same ranking as for hardware inputs: NotPresent, then Muted, then
                        // Active.
                        var nodeStatus = !output.IsPresent ? AudioFlowNodeStatus.NotPresent
                            : output.IsMuted ? AudioFlowNodeStatus.Muted
                            : AudioFlowNodeStatus.Active;
                        newOutputStates.Add(new AudioFlowNodeState
                        {
                            Id = outputNodeId,
                            Column = AudioFlowColumnType.Output,
                            Name = !string.IsNullOrEmpty(output.FriendlyName)
                                ? output.FriendlyName
                                : output.Name,
                            IsMuted = output.IsMuted,
                            Volume = output.Volume,
                            Status = nodeStatus,
                        });
                    }
                    SubscribeDevice(output);
                    RegisterVolumeNode(output, outputNodeId);

                    newConnections.Add(new AudioFlowConnectionViewModel(
                        mixNodeId, outputNodeId,
                        AudioFlowConnectionType.MixToOutput,
                        output.IsMuted));
                }
            }

            // Reconcile in place so node/connection instances (and their properties) survive rebuilds.
            SyncNodes(InputNodes, newInputStates);
            SyncNodes(ChannelNodes, newChannelStates);
            SyncNodes(MixNodes, newMixStates);
            SyncNodes(OutputNodes, newOutputStates);
            // Connections are matched by Key. A surviving connection keeps its instance and only
            // copies IsMuted, while new ones are inserted as built.
            ObservableCollectionSync.Sync(Connections, newConnections, c => c.Key, c => c.Key,
                c => c, (existing, desired) => existing.IsMuted = desired.IsMuted);
            // Issues are rebuilt from scratch each time but matched by key, so unchanged issues
            // keep their instances.
            ObservableCollectionSync.Sync(Issues, BuildIssues(inputs, mixes, inputMixes), issue => issue.Key, issue => issue.Key, issue => issue);

            // If a node was selected but disappeared, clear the selection.
            if (SelectedNode != null && FindNodeById(SelectedNode.Id) == null)
                SelectedNode = null;

            // Recomputed so that new and surviving nodes match the current selection; this also
            // refreshes in-mix volumes from the rebuilt lookup.
            UpdateHighlightState();
            // Raised only after every collection is reconciled, so listeners see the finished
            // graph.
            GraphRebuilt?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// New ids go through CreateNode and existing ids through ApplyNodeState.
        /// </summary>
        private void SyncNodes(
            ObservableCollection<AudioFlowNodeViewModel> target,
            IReadOnlyList<AudioFlowNodeState> desired) =>
            ObservableCollectionSync.Sync(target, desired, node => node.Id, state => state.Id, CreateNode, ApplyNodeState);

        /// <summary>
        /// The description is chosen once, at construction. A fake app takes precedence over a real
        /// session, and nodes with neither get no description.
        /// </summary>
        private AudioFlowNodeViewModel CreateNode(AudioFlowNodeState state)
        {
            IAsyncInputDescription? description = state.InputFakeApp is { } fakeApp
                ? new FakeAppInputDescription(fakeApp, InputGroupType.InstalledApps, _presentationModeDisplay)
                : state.InputApp is { } app
                    ? new AppInputDescription(app, _processIconCache.GetAsyncImageSource(app.AppInfo), _dispatcherQueueWrapper, InputGroupType.ActiveApps, presentationModeDisplay: _presentationModeDisplay)
                    : null;
            var node = new AudioFlowNodeViewModel(state.Id, state.Column, SelectNode, description);
            ApplyNodeState(node, state);
            return node;
        }

        // Same function is the creation path and the update path, so a node's steady-state properties
        // always come from one place.
        private void ApplyNodeState(AudioFlowNodeViewModel node, AudioFlowNodeState state)
        {
            node.Apply(state);
            SyncChannelIcons(node, state);
        }

        /// <summary>
        /// Produces one issue per problem, each pointing at the node to select. The problems are
        /// muted channels, routes muted only in a mix, muted mix devices, muted outputs and
        /// channels with no active route. The inputs passed in already exclude hidden ones.
        /// </summary>
        private List<AudioFlowIssueViewModel> BuildIssues(IReadOnlyList<IAudioInputModel> inputs, IReadOnlyList<IAudioMixModel> mixes, IReadOnlyList<IAudioInputMixModel> inputMixes)
        {
            var issues = new List<AudioFlowIssueViewModel>();

            foreach (var input in inputs.Where(i => i.IsMuted))
                issues.Add(new AudioFlowIssueViewModel($"channel-{input.InputId}", AudioFlowIssueType.MutedChannel, input.Name, navigateToNode: id => SelectNodeById(id)));

            // Routes whose channel is itself muted are skipped, leaving that case to the
            // MutedChannel issue.
            foreach (var inputMix in inputMixes.Where(im => im.IsActive && im.IsMuted && !im.AudioInputModel.IsMuted))
            {
                var mix = mixes.FirstOrDefault(m => m.AudioMixId.Equals(inputMix.AudioMixId));
                // A route pointing at a mix that is not in the list produces no issue.
                if (mix is not null)
                    issues.Add(new AudioFlowIssueViewModel($"channel-{inputMix.AudioInputId}", AudioFlowIssueType.MutedInMix, inputMix.AudioInputModel.Name, mix.Name, navigateToNode: id => SelectNodeById(id)));
            }

            foreach (var mix in mixes.Where(m => m.Device.IsMuted))
                issues.Add(new AudioFlowIssueViewModel($"mix-{mix.AudioMixId}", AudioFlowIssueType.MutedMix, mix.Name, navigateToNode: id => SelectNodeById(id)));

            foreach (var mix in mixes)
            {
                // Walked per mix, so an output that sinks several mixes is visited once per mix.
                foreach (var output in mix.OutputDevicesSink.Where(o => o.IsMuted))
                    issues.Add(new AudioFlowIssueViewModel($"output-{output.DeviceId}", AudioFlowIssueType.MutedOutput, output.Name, navigateToNode: id => SelectNodeById(id)));
            }

            foreach (var input in inputs)
            {
                if (!inputMixes.Any(im => im.AudioInputId.Equals(input.InputId) && im.IsActive))
                    issues.Add(new AudioFlowIssueViewModel($"channel-{input.InputId}", AudioFlowIssueType.UnroutedChannel, input.Name, navigateToNode: id => SelectNodeById(id)));
            }

            return issues;
        }

        /// <summary>
        /// True only for hardware inputs. For Wave hardware the IsMuteOn device setting counts
        /// first, and any hardware input also counts as muted when its device reports IsMuted.
        /// Setting changes arrive through OnWaveDeviceSettingsUpdated.
        /// </summary>
        private bool IsHardwareMuted(IAudioInputModel input) =>
            input is IHardwareAudioInputModel hardwareInput
            && ((input is IWaveHardwareAudioInputModel && _deviceSupportService.GetDeviceSettingsParameterByInputId<bool>(input.InputId, DeviceSettingParameters.Input.IsMuteOn))
                || hardwareInput.HardwareDevice.IsMuted);

        /// <summary>
        /// The Contains check keeps an object reached several times in one build, such as an output
        /// shared by mixes, from getting the handler twice.
        /// </summary>
        private void SubscribeDevice(INotifyPropertyChanged device)
        {
            if (_subscribedDevices.Contains(device))
                return;

            device.PropertyChanged += OnDevicePropertyChanged;
            _subscribedDevices.Add(device);
        }

        /// <summary>
        /// Also clears _volumeNodeIds, since that map is rebuilt together with the device
        /// subscriptions.
        /// </summary>
        private void UnsubscribeDevices()
        {
            foreach (var device in _subscribedDevices)
                device.PropertyChanged -= OnDevicePropertyChanged;
            _subscribedDevices.Clear();
            _volumeNodeIds.Clear();
        }

        /// <summary>
        /// Maps a device, by reference, to every node that shows its volume; ApplyDeviceVolume
        /// reads this. Example: an output in two mixes is registered twice under one id, and its
        /// list keeps a single entry.
        /// </summary>
        private void RegisterVolumeNode(IIOAudioDevice device, string nodeId)
        {
            if (!_volumeNodeIds.TryGetValue(device, out var nodeIds))
                _volumeNodeIds[device] = nodeIds = new List<string>();

            if (!nodeIds.Contains(nodeId))
                nodeIds.Add(nodeId);
        }

        /// <summary>
        /// The stored node pair is the key ApplyInputMixPersistedState later uses to look the route
        /// up in _inputMixLookup.
        /// </summary>
        private void SubscribeInputMix(IAudioInputMixModel inputMix, string channelNodeId, string mixNodeId)
        {
            if (_subscribedInputMixes.ContainsKey(inputMix))
                return;

            inputMix.PersistedStateChanged += OnInputMixPersistedStateChanged;
            _subscribedInputMixes[inputMix] = (channelNodeId, mixNodeId);
        }

        private void UnsubscribeInputMixes()
        {
            foreach (var inputMix in _subscribedInputMixes.Keys)
                inputMix.PersistedStateChanged -= OnInputMixPersistedStateChanged;
            _subscribedInputMixes.Clear();
        }
    }
}
