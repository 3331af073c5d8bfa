/*
 * Handles selection, highlighting and the incremental updates that skip a rebuild. Selecting a
 * node traces connections forward and backward from it and dims everything off that path. When a
 * mix or output is selected, channels routed into exactly one of the relevant mixes also show
 * their in-mix volume. Device and input-mix volume changes patch nodes through the maps
 * BuildFlowGraph fills. Mute, name and mute-setting changes schedule a full rebuild. Dispose
 * detaches the handlers attached by the constructor and the last build.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInputMix;
using Obvoto.WaveLink.AppLogic.Models.DeviceSettings;
using Obvoto.WaveLink.AppLogic.Models.IODevices;
using Obvoto.WaveLink.AppLogic.Events;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;

namespace Obvoto.WaveLink.ViewModels.AudioFlow
{
    // Volume changes are applied to the existing nodes via _volumeNodeIds / _inputMixLookup; mute and name
    // changes go through ScheduleRebuild. Everything here is expected to run on the UI DispatcherQueue.
    public sealed partial class AudioFlowViewModel
    {
        /// <summary>
        /// Selecting the node that is already selected toggles it off, and null clears the
        /// selection; highlights are recomputed in every case.
        /// </summary>
        public void SelectNode(AudioFlowNodeViewModel? node)
        {
            if (node is not null && SelectedNode?.Id == node.Id)
                node = null;

            SelectedNode = node;
            UpdateHighlightState();
        }

        public void SelectNodeById(string nodeId)
        {
            var node = FindNodeById(nodeId);
            // Unknown ids are ignored and leave the selection unchanged; a known id goes through
            // SelectNode, so it toggles off if that node is already selected.
            if (node is not null) SelectNode(node);
        }

        /// <summary>
        /// Searches the columns in the order Input, Channel, Mix, Output; the id prefixes keep ids
        /// from clashing across columns.
        /// </summary>
        private AudioFlowNodeViewModel? FindNodeById(string nodeId) =>
            InputNodes.FirstOrDefault(n => n.Id == nodeId)
            ?? ChannelNodes.FirstOrDefault(n => n.Id == nodeId)
            ?? MixNodes.FirstOrDefault(n => n.Id == nodeId)
            ?? OutputNodes.FirstOrDefault(n => n.Id == nodeId);

        private void UpdateHighlightState()
        {
            // With nothing selected, every node and connection is shown normally, and because no
            // mix is relevant, every in-mix volume is hidden.
            if (SelectedNode is null)
            {
                foreach (var node in InputNodes.Concat(ChannelNodes).Concat(MixNodes).Concat(OutputNodes))
                {
                    node.IsHighlighted = true;
                    node.IsDimmed = false;
                    node.IsSelected = false;
                    node.IsColorized = true;
                }

                foreach (var connection in Connections)
                {
                    connection.IsHighlighted = true;
                    connection.IsDimmed = false;
                }

                UpdateChannelInMixVolumes();
                return;
            }

            // Follows edge direction only, so siblings stay dim. Example: selecting a channel
            // lights its inputs, its mixes and their outputs, but not the other channels feeding
            // those mixes.
            var connectedNodeIds = new HashSet<string> { SelectedNode.Id };
            TraceForward(SelectedNode.Id, connectedNodeIds);
            TraceBackward(SelectedNode.Id, connectedNodeIds);

            UpdateNodeHighlights(InputNodes, connectedNodeIds);
            UpdateNodeHighlights(ChannelNodes, connectedNodeIds);
            UpdateNodeHighlights(MixNodes, connectedNodeIds);
            UpdateNodeHighlights(OutputNodes, connectedNodeIds);

            foreach (var connection in Connections)
            {
                // A connection is lit only when both of its ends are in the traced set.
                var isConnected = connectedNodeIds.Contains(connection.SourceNodeId) && connectedNodeIds.Contains(connection.TargetNodeId);
                connection.IsHighlighted = isConnected;
                connection.IsDimmed = !isConnected;
            }

            UpdateChannelInMixVolumes();
        }

        // Shows a channel's in-mix volume only when exactly one relevant mix carries that channel.
        private void UpdateChannelInMixVolumes()
        {
            // The relevant mixes are the selected mix, or the mixes feeding the selected output;
            // for any other selection the set is empty and each channel hides its in-mix volume.
            // Example: an output fed by mixes A and B, with a channel routed into both, is
            // ambiguous and hidden. A channel routed into A only shows A's volume and mute.
            var relevantMixNodeIds = GetRelevantMixNodeIds();

            foreach (var channelNode in ChannelNodes)
            {
                string? mixNodeId = null;
                var isAmbiguous = false;

                foreach (var candidate in relevantMixNodeIds)
                {
                    if (!_inputMixLookup.ContainsKey((channelNode.Id, candidate)))
                        continue;

                    if (mixNodeId is null)
                    {
                        mixNodeId = candidate;
                    }
                    else
                    {
                        isAmbiguous = true;
                        break;
                    }
                }

                if (!isAmbiguous && mixNodeId is not null && _inputMixLookup.TryGetValue((channelNode.Id, mixNodeId), out var inMixState))
                {
                    channelNode.InMixVolume = inMixState.Volume;
                    channelNode.InMixMuted = inMixState.IsMuted;
                    channelNode.ShowInMixVolume = true;
                }
                else
                {
                    channelNode.ShowInMixVolume = false;
                }
            }
        }

        private HashSet<string> GetRelevantMixNodeIds()
        {
            var mixNodeIds = new HashSet<string>();
            if (SelectedNode is null)
                return mixNodeIds;

            if (SelectedNode.Column == AudioFlowColumnType.Mix)
            {
                mixNodeIds.Add(SelectedNode.Id);
            }
            else if (SelectedNode.Column == AudioFlowColumnType.Output)
            {
                // MixToOutput connections that end at the selected output identify the mixes it
                // plays.
                foreach (var connection in Connections.Where(c => c.ConnectionType == AudioFlowConnectionType.MixToOutput && c.TargetNodeId == SelectedNode.Id))
                    mixNodeIds.Add(connection.SourceNodeId);
            }

            return mixNodeIds;
        }

        private void UpdateNodeHighlights(ObservableCollection<AudioFlowNodeViewModel> nodes, HashSet<string> connectedNodeIds)
        {
            foreach (var node in nodes)
            {
                var isConnected = connectedNodeIds.Contains(node.Id);
                node.IsHighlighted = isConnected;
                node.IsDimmed = !isConnected;
                node.IsSelected = node.Id == SelectedNode?.Id;
                node.IsColorized = isConnected;
            }
        }

        /// <summary>
        /// Depth-first. visited.Add returns false for a node already reached, so shared downstream
        /// nodes are walked once.
        /// </summary>
        private void TraceForward(string nodeId, HashSet<string> visited)
        {
            foreach (var connection in Connections.Where(c => c.SourceNodeId == nodeId))
            {
                if (visited.Add(connection.TargetNodeId))
                    TraceForward(connection.TargetNodeId, visited);
            }
        }

        private void TraceBackward(string nodeId, HashSet<string> visited)
        {
            foreach (var connection in Connections.Where(c => c.TargetNodeId == nodeId))
            {
                if (visited.Add(connection.SourceNodeId))
                    TraceBackward(connection.SourceNodeId, visited);
            }
        }

        /// <summary>
        /// Mute and name changes affect status, issues and connection styling, so they rebuild,
        /// while volume only patches nodes in place. Other properties are ignored.
        /// </summary>
        private void OnDevicePropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(IIOAudioDevice.IsMuted):
                case nameof(IIOAudioDevice.Name):
                case nameof(IIOAudioDevice.FriendlyName):
                    ScheduleRebuild();
                    break;
                case nameof(IIOAudioDevice.Volume):
                    if (sender is IIOAudioDevice ioDevice)
                        _dispatcherQueueWrapper.TryEnqueue(() => ApplyDeviceVolume(ioDevice));
                    break;
            }
        }

        private void ApplyDeviceVolume(IIOAudioDevice device)
        {
            // A device missing from the map was not registered in the last build and is ignored.
            if (!_volumeNodeIds.TryGetValue(device, out var nodeIds))
                return;

            foreach (var nodeId in nodeIds)
            {
                var node = FindNodeById(nodeId);
                if (node is not null)
                    node.Volume = device.Volume;
            }
        }

        private void OnInputMixPersistedStateChanged(object? sender, EventArgs e)
        {
            if (sender is not IAudioInputMixModel inputMix)
                return;

            _dispatcherQueueWrapper.TryEnqueue(() => ApplyInputMixPersistedState(inputMix));
        }

        private void ApplyInputMixPersistedState(IAudioInputMixModel inputMix)
        {
            // An input mix that was not subscribed in the last build, or that has no stored route,
            // is ignored.
            if (!_subscribedInputMixes.TryGetValue(inputMix, out var relationshipKey) || !_inputMixLookup.TryGetValue(relationshipKey, out var currentState))
                return;

            // A mute flip changes connection styling and issues, so it rebuilds instead of
            // patching.
            if (currentState.IsMuted != inputMix.IsMuted)
            {
                ScheduleRebuild();
                return;
            }

            // An unchanged volume means some other persisted field changed, which needs no update
            // here.
            if (currentState.Volume.Equals(inputMix.Volume))
                return;

            // The lookup is updated first because UpdateChannelInMixVolumes reads the volume from
            // it.
            _inputMixLookup[relationshipKey] = (inputMix.Volume, inputMix.IsMuted);
            UpdateChannelInMixVolumes();
        }

        private void OnWaveDeviceSettingsUpdated(object? sender, WaveDeviceSettingUpdate e)
        {
            // Only the IsMuteOn setting feeds the graph, through IsHardwareMuted.
            if (e.parameter == DeviceSettingParameters.Input.IsMuteOn)
                ScheduleRebuild();
        }

        /// <summary>
        /// Detaches the build-time subscriptions and then every handler the constructor attached.
        /// </summary>
        public void Dispose()
        {
            UnsubscribeDevices();
            UnsubscribeInputMixes();

            foreach (var (source, handler) in _subscribedSessions)
                source.CollectionChanged -= handler;
            _subscribedSessions.Clear();

            _audioMixer.AudioMixChanged -= OnAudioMixChanged;
            _deviceSupportService.WaveDeviceSettingsUpdated -= OnWaveDeviceSettingsUpdated;
            _settingsService.Changed -= OnSettingsChanged;
            _soundboardService.PlaybackTargetChanged -= OnSoundboardPlaybackTargetChanged;
            if (_presentationFakeAppCatalog is not null)
                _presentationFakeAppCatalog.Changed -= OnPresentationFakeAppsChanged;
        }

        [RelayCommand] private void ClearSelection() => SelectNode(null);
    }

    public sealed partial class AudioFlowViewModel
    {
        /// <summary>
        /// The generated SelectedNode property also raises a change notification for HasSelection.
        /// </summary>
        [ObservableProperty] [NotifyPropertyChangedFor(nameof(HasSelection))]
        private AudioFlowNodeViewModel? _selectedNode;

        public bool HasSelection => SelectedNode is not null;
    }
}
