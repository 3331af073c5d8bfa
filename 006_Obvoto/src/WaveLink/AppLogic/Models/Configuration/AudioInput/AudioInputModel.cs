/*
 * Abstract base for one audio input, covering its plugin chain, its level meters and the ownership
 * of its sink device id. Plugin configurations live in a predefined list and a user collection,
 * both guarded by PluginConfigsLock, and each public mutator raises Updated after that lock is
 * released. The audio engine's meter tick drives OnAudioLevelUpdated, which either asks the
 * presentation mode for a simulated level or reads the engine or device peaks. A separate lock
 * tracks whether this input holds its sink id; DetachSinkResources, ReattachSinkResources and
 * Dispose return, reserve and release it through the id distribution. ToInputSetting snapshots
 * everything into settings for persistence.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text.Json.Serialization;
using System.Threading;
using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.AppLogic.Datatypes.Enums;
using Obvoto.WaveLink.AppLogic.Datatypes.Extensions;
using Obvoto.WaveLink.AppLogic.Datatypes.Records;
using Obvoto.WaveLink.AppLogic.Definitions;
using Obvoto.WaveLink.AppLogic.Models.IODevices;
using Obvoto.WaveLink.AppLogic.Services.AudioPluginHost;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;
using Obvoto.WaveLink.AppLogic.Services.Mocks;
using Obvoto.WaveLink.AppLogic.Settings;
using Obvoto.WaveLink.AppLogic.Utility;
using Microsoft.Extensions.Logging;

namespace Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput
{
    /// <summary>
    /// Represents a model for managing audio input, including its level, audio plugin configurations, and associated device information.
    /// </summary>
    internal abstract class AudioInputModel : IOAudioDevice, IAudioInputModel
    {
        /// <summary>
        /// Holds plugins that AudioPluginHostService classifies as predefined, plus the defaults
        /// inserted by InsertDefaultPluginConfig; they always come before user plugins when both
        /// lists are combined.
        /// </summary>
        protected readonly List<EWLWFilterConfiguration> _predefinedAudioPluginConfiguration = [];
        /// <summary>
        /// User plugins, kept observable so the read-only wrapper in UserAudioPluginConfigurations
        /// reflects every add, remove and move; only this collection can be removed from or
        /// reordered.
        /// </summary>
        protected readonly ObservableCollection<EWLWFilterConfiguration> _userAudioPluginConfiguration = [];
        /// <summary>
        /// Custom display names keyed by filter config id; a missing key means no custom name.
        /// Guarded by PluginConfigsLock.
        /// </summary>
        private readonly Dictionary<string, string> _pluginCustomNames = [];
        private readonly IPresentationMode _presentationMode;
        /// <summary>
        /// Whether the previous meter tick was simulated, so a new simulation run starts from zero
        /// instead of a stale _simulatedLevel.
        /// </summary>
        private bool _wasSimulatingOnLastTick;
        /// <summary>
        /// Last simulated level, fed back into GetNextLevel as the previous value on the next
        /// simulated tick.
        /// </summary>
        private AudioLevel _simulatedLevel;
        /// <summary>
        /// When true, levels come from the software mixer keys below; when false, from the device
        /// model's peak values.
        /// </summary>
        protected bool _useSoftwareMixerForLevelMeter = true;
        protected readonly IAudioDeviceManager _deviceManager;
        protected readonly IAudioEngine _audioEngine;
        protected readonly IWaveDeviceIdDistribution _waveDeviceIdDistribution;
        /// <summary>
        /// Engine keys for the ducked and unducked meters, built once in the constructor; for
        /// non-Pro inputs the ducked and unducked pairs hold the same strings.
        /// </summary>
        protected string _audioLevelEngineCommandLeft;
        protected string _audioLevelEngineCommandRight;
        protected string _audioLevelUnduckedEngineCommandLeft;
        protected string _audioLevelUnduckedEngineCommandRight;

        /// <summary>
        /// Guards _ownsSinkDeviceId and _prefersSinkForReuse only; it is independent of
        /// PluginConfigsLock.
        /// </summary>
        private readonly Lock _sinkDeviceIdOwnershipLock = new();
        /// <summary>
        /// Starts true: the sink id passed to the constructor counts as owned, so Dispose returns
        /// it unless a detach already did.
        /// </summary>
        private bool _ownsSinkDeviceId = true;
        private bool _isDisposed;
        /// <summary>
        /// Set only when a detach asked for a reuse preference; cleared again by reattach or
        /// dispose, so the distribution never keeps that preference past this input.
        /// </summary>
        private bool _prefersSinkForReuse;

        /// <summary>
        /// Derives the AudioInputId from the sink id's string and forwards everything else to the
        /// main constructor.
        /// </summary>
        public AudioInputModel(
            WaveLinkDeviceId sinkInputId,
            AudioDeviceTypeDescriptor audioDeviceDescriptor,
            Settings.DeviceSettings sinkDeviceSettings,
            IAudioDeviceManager audioDeviceManager,
            IAudioEngine audioEngine,
            IWaveDeviceIdDistribution waveDeviceIdDistribution,
            IPresentationMode presentationMode,
            ILogger<AudioInputModel> logger)
            : this(AudioInputId.New(sinkInputId.Id), sinkInputId, audioDeviceDescriptor, sinkDeviceSettings, audioDeviceManager, audioEngine, waveDeviceIdDistribution, presentationMode, logger) { }

        /// <summary>
        /// The base receives device information built from the given settings and the sink id
        /// string.
        /// </summary>
        public AudioInputModel(
            AudioInputId sourceInputId,
            WaveLinkDeviceId sinkInputId,
            AudioDeviceTypeDescriptor audioDeviceDescriptor,
            Settings.DeviceSettings outputDeviceSettings,
            IAudioDeviceManager audioDeviceManager,
            IAudioEngine audioEngine,
            IWaveDeviceIdDistribution waveDeviceIdDistribution,
            IPresentationMode presentationMode,
#pragma warning disable SA1114 // Parameter list should follow declaration
            ILogger<AudioInputModel> logger) : base(IOAudioDeviceInformation.Create(outputDeviceSettings, sinkInputId.Id), audioDeviceManager, logger)
#pragma warning restore SA1114 // Parameter list should follow declaration
        {
            _deviceManager = audioDeviceManager;
            _audioEngine = audioEngine;
            _waveDeviceIdDistribution = waveDeviceIdDistribution;
            _presentationMode = presentationMode;
            // Removed again in Dispose; DetachSinkResources leaves this subscription in place.
            _presentationMode.SimulatesLevelMetersChanged += OnSimulatesLevelMetersChanged;
            InputId = sourceInputId;
            SinkDeviceInputId = sinkInputId;
            PluginConfigsLock = new Lock();
            // Wraps the live collection, so callers see changes but cannot modify it.
            UserAudioPluginConfigurations = new ReadOnlyObservableCollection<EWLWFilterConfiguration>(_userAudioPluginConfiguration);

            AudioDeviceType = audioDeviceDescriptor.DeviceType;
            WaveDeviceType = audioDeviceDescriptor.WaveDeviceType;

            // Pro detection is by suffix, case-insensitive, so "X_Pro" and "x_pro" both match.
            var isPro = sinkInputId.Id.EndsWith("_Pro", StringComparison.OrdinalIgnoreCase);

            if (isPro)
            {
                // Pro inputs read the ducked level after the Ducking FX switch.
                _audioLevelEngineCommandLeft = AudioEngineCall.GetLevelMeter(SinkDeviceInputId, WaveDeviceType, WaveDeviceDefinitions.FxSwitch.Ducking, AudioMixUtility.Channel.Left);
                _audioLevelEngineCommandRight = AudioEngineCall.GetLevelMeter(SinkDeviceInputId, WaveDeviceType, WaveDeviceDefinitions.FxSwitch.Ducking, AudioMixUtility.Channel.Right);

                // The unducked level is read PostVST for WaveXLRPro and PreFx for any other Pro
                // device.
                var nonDuckedFxSwitch = WaveDeviceType == WaveDeviceType.WaveXLRPro
                    ? WaveDeviceDefinitions.FxSwitch.PostVST
                    : WaveDeviceDefinitions.FxSwitch.PreFx;
                _audioLevelUnduckedEngineCommandLeft = AudioEngineCall.GetLevelMeter(SinkDeviceInputId, WaveDeviceType, nonDuckedFxSwitch, AudioMixUtility.Channel.Left);
                _audioLevelUnduckedEngineCommandRight = AudioEngineCall.GetLevelMeter(SinkDeviceInputId, WaveDeviceType, nonDuckedFxSwitch, AudioMixUtility.Channel.Right);
            }
            else
            {
                // Non-Pro inputs use one key pair for both meters, so AudioLevel and
                // AudioLevelUnducked are read from the same values.
                _audioLevelEngineCommandLeft = _audioLevelUnduckedEngineCommandLeft = AudioEngineCall.GetLevelMeter(SinkDeviceInputId, AudioMixUtility.Channel.Left);
                _audioLevelEngineCommandRight = _audioLevelUnduckedEngineCommandRight = AudioEngineCall.GetLevelMeter(SinkDeviceInputId, AudioMixUtility.Channel.Right);
            }

            // Detach removes this handler and reattach adds it back.
            _audioEngine.AudioMixerLevelMeterUpdate += OnAudioLevelUpdated;

            IsEnabled = true;

            // For a hardware WaveXLRPro input, WDM changes are ignored in both directions and the
            // volume is pinned to 1.
            if (AudioDeviceType == AudioDeviceType.WaveHardwareInputDevice && WaveDeviceType == WaveDeviceType.WaveXLRPro)
            {
                if (this is IOAudioDevice ioAudioDevice)
                {
                    ioAudioDevice.IgnoreWDMChanges = true;
                    ioAudioDevice.SkipOutgoingWDMVolumeChanges = true;
                    ioAudioDevice.SkipOutgoingWDMMuteChanges = true;
                    ioAudioDevice.Volume = 1f;
                }
            }
        }

        public event EventHandler<AudioLevel>? LevelMeterUpdated;
        public event EventHandler<AudioLevel>? LevelMeterUnduckedUpdated;
        public event EventHandler<EventArgs>? Updated;

        /// <summary>
        /// Returns the unique internal identifier of this IWaveLinkDevice.
        /// This Id is used within WAVE Link to get, set and change individual settings of this IWaveLinkDevice.
        /// </summary>
        public AudioInputId InputId { get; }

        public WaveLinkDeviceId SinkDeviceInputId { get; }

        /// <summary>
        /// Indicates the type of the audio device.
        /// </summary>
        public AudioDeviceType AudioDeviceType { get; protected set; }

        /// <summary>
        /// Indicates the specific type of wave device.
        /// </summary>
        public WaveDeviceType WaveDeviceType { get; protected set; }

        /// <summary>
        /// The id of the output device the sample recorder of this input plays to.
        /// </summary>
        [JsonIgnore]
        public string? SampleRecorderOutputDeviceId { get; set; }

        public bool IsHiddenFromMixes { get; set; }

        public Lock PluginConfigsLock { get; }

        /// <summary>
        /// Exposes the list itself rather than a copy.
        /// </summary>
        public IReadOnlyList<EWLWFilterConfiguration> PredefinedAudioPluginConfigurations => _predefinedAudioPluginConfiguration;
        public ReadOnlyObservableCollection<EWLWFilterConfiguration> UserAudioPluginConfigurations { get; }
        /// <summary>
        /// Builds a new copy on each call, predefined entries first, so later plugin changes do not
        /// show up in a list already returned.
        /// </summary>
        public IReadOnlyList<EWLWFilterConfiguration> AllAudioPluginConfigurations
        {
            get
            {
                var unmodifiableList = new List<EWLWFilterConfiguration>();
                unmodifiableList.AddRange(_predefinedAudioPluginConfiguration.Concat(_userAudioPluginConfiguration));
                return new System.Collections.ObjectModel.ReadOnlyCollection<EWLWFilterConfiguration>(unmodifiableList);
            }
        }

        public AudioLevel AudioLevel { get; private set; }
        public AudioLevel AudioLevelUnducked { get; private set; }

        /// <summary>
        /// Lets derived classes raise Updated for their own state changes.
        /// </summary>
        protected void NotifyAudioInputModelUpdated()
        {
            Updated?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// A name change also counts as a model update, so listeners of Updated re-read the name.
        /// </summary>
        protected override void OnDeviceNameChanged(string newValue)
        {
            base.OnDeviceNameChanged(newValue);
            NotifyAudioInputModelUpdated();
        }

        /// <summary>
        /// Routes the config by its id to the predefined or user list and appends it at the end. A
        /// duplicate id in the target list returns false with no event. Updated is raised outside
        /// the lock.
        /// </summary>
        public bool AddPlugin(EWLWFilterConfiguration pluginConfig)
        {
            var pluginConfigId = pluginConfig.GetFilterConfigID();

            using (PluginConfigsLock.EnterScope())
            {
                if (AudioPluginHostService.IsPredefinedPlugin(pluginConfigId))
                {
                    if (_predefinedAudioPluginConfiguration.Any(p => p.GetFilterConfigID() == pluginConfigId))
                    {
                        return false; // Already exists
                    }
                    _predefinedAudioPluginConfiguration.Add(pluginConfig);
                }
                else
                {
                    if (_userAudioPluginConfiguration.Any(p => p.GetFilterConfigID() == pluginConfigId))
                    {
                        return false; // Already exists
                    }
                    _userAudioPluginConfiguration.Add(pluginConfig);
                }
            }

            Updated?.Invoke(this, EventArgs.Empty);
            return true;
        }

        /// <summary>
        /// Only a real wave type overwrites the current one, so a device reporting NoWaveDevice
        /// keeps the type set in the constructor.
        /// </summary>
        protected override void UpdateFromAudioDeviceProperties(IMMAudioDeviceModel audioDeviceModel, bool notify)
        {
            base.UpdateFromAudioDeviceProperties(audioDeviceModel, notify);

            if (audioDeviceModel.WaveDeviceType != WaveDeviceType.NoWaveDevice)
            {
                WaveDeviceType = audioDeviceModel.WaveDeviceType;
            }
        }

        /// <summary>
        /// Only user plugins can be removed; an id found only among predefined plugins returns
        /// false. Updated is raised only when Remove succeeds.
        /// </summary>
        public bool RemovePlugin(string pluginConfigId)
        {
            bool removed;
            using (PluginConfigsLock.EnterScope())
            {
                var plugin = _userAudioPluginConfiguration.FirstOrDefault(p => p.GetFilterConfigID() == pluginConfigId);
                if (plugin is null)
                {
                    return false;
                }
                removed = _userAudioPluginConfiguration.Remove(plugin);
            }

            if (removed)
            {
                Updated?.Invoke(this, EventArgs.Empty);
            }

            return removed;
        }

        /// <summary>
        /// Returns the index in the predefined list if the id is found there, otherwise the index
        /// within the user list, not offset by the predefined count. With three predefined plugins,
        /// the first user plugin also returns 0. Returns -1 when the id is unknown.
        /// </summary>
        public int GetPluginPosition(string pluginConfigId)
        {
            using (PluginConfigsLock.EnterScope())
            {
                var predefinedIndex = _predefinedAudioPluginConfiguration.FindIndex(p => p.GetFilterConfigID() == pluginConfigId);
                if (predefinedIndex >= 0)
                {
                    return predefinedIndex;
                }

                var plugin = _userAudioPluginConfiguration.FirstOrDefault(p => p.GetFilterConfigID() == pluginConfigId);
                return plugin is not null ? _userAudioPluginConfiguration.IndexOf(plugin) : -1;
            }
        }

        /// <summary>
        /// Reorders user plugins only. newPosition must lie in 0..Count-1 and differ from the
        /// current index. With four user plugins, moving from 1 to 3 calls Move(1, 3) and the
        /// plugin becomes last; new position 4 returns false.
        /// </summary>
        public bool UpdatePluginPosition(string pluginConfigId, int newPosition)
        {
            using (PluginConfigsLock.EnterScope())
            {
                var plugin = _userAudioPluginConfiguration.FirstOrDefault(p => p.GetFilterConfigID() == pluginConfigId);
                if (plugin is null)
                {
                    return false;
                }
                var oldPosition = _userAudioPluginConfiguration.IndexOf(plugin);
                if (newPosition < 0 || newPosition >= _userAudioPluginConfiguration.Count || newPosition == oldPosition)
                {
                    return false;
                }
                _userAudioPluginConfiguration.Move(oldPosition, newPosition);
            }

            Updated?.Invoke(this, EventArgs.Empty);
            return true;
        }

        /// <summary>
        /// Searches both lists. It returns true whenever the plugin exists, even if the state is
        /// unchanged, but raises Updated only on a real change. The setter runs in both cases.
        /// </summary>
        public bool UpdatePluginBypassState(string pluginConfigId, bool bypassState)
        {
            bool stateChanged;
            using (PluginConfigsLock.EnterScope())
            {
                var plugin = _predefinedAudioPluginConfiguration.Concat(_userAudioPluginConfiguration)
                    .FirstOrDefault(p => p.GetFilterConfigID() == pluginConfigId);
                if (plugin is null)
                {
                    return false;
                }

                stateChanged = plugin.GetBypassState() != bypassState;
                plugin.SetBypassState(bypassState);
            }

            if (stateChanged)
            {
                Updated?.Invoke(this, EventArgs.Empty);
            }

            return true;
        }

        /// <summary>
        /// Compares the new bytes with the stored ones before writing, so Updated fires only on a
        /// real change. The temporary Uint8Vector is disposed when the lock scope ends, after
        /// SetFilterSettings.
        /// </summary>
        public bool UpdatePluginParameterState(string pluginConfigId, byte[] newParameterState)
        {
            bool stateChanged;
            using (PluginConfigsLock.EnterScope())
            {
                var plugin = _predefinedAudioPluginConfiguration.Concat(_userAudioPluginConfiguration)
                    .FirstOrDefault(p => p.GetFilterConfigID() == pluginConfigId);
                if (plugin is null)
                {
                    return false;
                }

                stateChanged = !FilterSettingsEqual(plugin, newParameterState);
                using var filterSettings = new Uint8Vector(newParameterState);
                plugin.SetFilterSettings(filterSettings);
            }

            if (stateChanged)
            {
                Updated?.Invoke(this, EventArgs.Empty);
            }

            return true;
        }

        /// <summary>
        /// Checks length first, then each byte. Stored [1,2,3] against [1,2] fails on count;
        /// [1,2,3] against [1,2,4] fails at index 2.
        /// </summary>
        private static bool FilterSettingsEqual(EWLWFilterConfiguration plugin, byte[] candidate)
        {
            using var existing = plugin.GetFilterSettings();
            if (existing.Count != candidate.Length)
            {
                return false;
            }

            for (var i = 0; i < candidate.Length; i++)
            {
                if (existing[i] != candidate[i])
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Returns null when no custom name is stored for the id.
        /// </summary>
        public string? GetPluginCustomName(string pluginConfigId)
        {
            using (PluginConfigsLock.EnterScope())
            {
                return _pluginCustomNames.GetValueOrDefault(pluginConfigId);
            }
        }

        /// <summary>
        /// A null, empty or whitespace name deletes the entry rather than storing it. Updated is
        /// raised even when nothing changed.
        /// </summary>
        public void SetPluginCustomName(string pluginConfigId, string? customName)
        {
            using (PluginConfigsLock.EnterScope())
            {
                if (string.IsNullOrWhiteSpace(customName))
                {
                    _pluginCustomNames.Remove(pluginConfigId);
                }
                else
                {
                    _pluginCustomNames[pluginConfigId] = customName;
                }
            }

            Updated?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Inserts the default chain at target indices: sample recorder at 0, VoiceFocus at 1
        /// unless the input is one of the two named internal ids, and compressor, EQ and expander
        /// at 2 to 4 only when DSP effects are supported. Names already present are skipped, so a
        /// repeated call adds nothing.
        /// </summary>
        public void AddDefaultAudioPluginConfigs()
        {
            InsertDefaultPluginConfig("ObvotoSampleRecorder", 0);

            // A null lookup becomes an empty string, so the Equals checks below cannot throw.
            var internalId = WaveDeviceDefinitions.GetInternalIdFromInputId(InputId.Id)?.Trim() ?? string.Empty;
            var isSampler4Pro = internalId.Equals("PCM_IN_01_C_04_SD3_Pro", StringComparison.OrdinalIgnoreCase) ||
                                internalId.Equals("PCM_IN_01_C_06_SD4_Pro", StringComparison.OrdinalIgnoreCase);

            if (!isSampler4Pro)
            {
                InsertDefaultPluginConfig("VoiceFocus", 1);
            }

            if (!SupportsWaveDspEffects())
            {
                return;
            }

            InsertDefaultPluginConfig("WaveCompressor", 2);
            InsertDefaultPluginConfig("WaveEQ", 3);
            InsertDefaultPluginConfig("WaveExpander", 4);
        }

        /// <summary>
        /// Returns false for WaveGo, ElmetecVoxara, any input not implementing
        /// IObvotoHardwareAudioInputModel, and legacy hardware. A hardware input whose
        /// AudioDeviceModel is null makes the ?. chain yield null, which is not true, so it counts
        /// as supported.
        /// </summary>
        private bool SupportsWaveDspEffects()
        {
            if (WaveDeviceType == WaveDeviceType.WaveGo ||
                WaveDeviceType == WaveDeviceType.ElmetecVoxara)
            {
                return false;
            }

            if (this is not IObvotoHardwareAudioInputModel hardwareInput)
            {
                return false;
            }

            return hardwareInput.HardwareDevice.AudioDeviceModel?.WaveDeviceType.IsLegacyDevice() != true;
        }

        /// <summary>
        /// Skips the insert when any predefined entry's display name equals the name. The position
        /// is clamped to the list length: with one entry, position 2 becomes 1 and the plugin is
        /// appended.
        /// </summary>
        private void InsertDefaultPluginConfig(string pluginName, int position)
        {
            if (_predefinedAudioPluginConfiguration.Any(plugin => plugin.GetDisplayName() == pluginName))
            {
                return;
            }

            var insertPosition = Math.Min(position, _predefinedAudioPluginConfiguration.Count);
            _predefinedAudioPluginConfiguration.Insert(insertPosition, CreateDefaultPluginConfig(pluginName));
        }

        /// <summary>
        /// Legacy, ElmetecVoxara and WaveGo devices prefix the id with WaveLinkDeviceId; others use
        /// the internal id derived from InputId. Prefix "ABC" with "WaveEQ" yields "ABC_WaveEQ" for
        /// both id arguments. A null prefix interpolates as empty, giving "_WaveEQ".
        /// </summary>
        private EWLWFilterConfiguration CreateDefaultPluginConfig(string pluginName)
        {
            var pluginPrefix = WaveDeviceType.IsLegacyDevice()
                || WaveDeviceType == WaveDeviceType.ElmetecVoxara
                || WaveDeviceType == WaveDeviceType.WaveGo
                ? WaveLinkDeviceId
#pragma warning disable CS0618 // Type or member is obsolete
                : WaveDeviceDefinitions.GetInternalIdFromInputId(InputId.Id);
#pragma warning restore CS0618 // Type or member is obsolete

            return new EWLWFilterConfiguration(
                $"{pluginPrefix}_{pluginName}",
                $"{pluginPrefix}_{pluginName}",
                pluginName,
                pluginName,
                "Fx",
                "Obvoto",
                "",
                ""
            );
        }

        /// <summary>
        /// Returns zero for an inactive device. Otherwise it reads the mixer keys and maps them
        /// from mixer range, or maps the device's linear peaks to normalized values. If neither
        /// source applies, both channels stay 0. Any exception is logged and yields zero, so a
        /// failing read never breaks the meter tick.
        /// </summary>
        private AudioLevel GetAudioLevel(string audioLevelEngineCommandLeft, string audioLevelEngineCommandRight)
        {
            try
            {
                if (DeviceState != Windows.Win32.Media.Audio.DEVICE_STATE.DEVICE_STATE_ACTIVE)
                {
                    return AudioLevel.Zero;
                }

                var left = 0f;
                var right = 0f;

                if (_useSoftwareMixerForLevelMeter)
                {
                    left = _audioEngine.GetSoftwareMixerFloatValueForKey(audioLevelEngineCommandLeft);
                    right = _audioEngine.GetSoftwareMixerFloatValueForKey(audioLevelEngineCommandRight);

                    left = AudioMixUtility.MapFromMixerRange(left);
                    right = AudioMixUtility.MapFromMixerRange(right);
                }
                else if (AudioDeviceModel is not null)
                {
                    var peakValues = AudioDeviceModel.PeakValues;
                    left = AudioMixUtility.MapLinearToNormalized(peakValues.Left);
                    right = AudioMixUtility.MapLinearToNormalized(peakValues.Right);
                }

                return CalculateLevelMeterValue(new AudioLevel(left, right));
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, "Failed to get audio level for mix {MixId}.", InputId);
                return AudioLevel.Zero;
            }
        }

        /// <summary>
        /// Runs on every engine meter tick and raises both level events each time, even when the
        /// values did not change.
        /// </summary>
        private void OnAudioLevelUpdated(object? sender, EventArgs e)
        {
            var simulate = _presentationMode.SimulatesLevelMeters;

            if (simulate)
            {
                // On the first simulated tick after real metering, the simulation starts from zero
                // instead of an old simulated value.
                var previous = _wasSimulatingOnLastTick ? _simulatedLevel : AudioLevel.Zero;
                _simulatedLevel = _presentationMode.GetNextLevel(InputId, previous, this is IHardwareAudioInputModel, IsMuted);
                AudioLevel = AdjustSimulatedLevel(_simulatedLevel);
                // In simulation the unducked meter mirrors the ducked one, and only the ducked
                // level is reported back to the presentation mode.
                AudioLevelUnducked = AudioLevel;
                _presentationMode.ReportLevel(InputId, AudioLevel);
            }
            else
            {
                AudioLevel = GetAudioLevel(_audioLevelEngineCommandLeft, _audioLevelEngineCommandRight);
                AudioLevelUnducked = GetAudioLevel(_audioLevelUnduckedEngineCommandLeft, _audioLevelUnduckedEngineCommandRight);
            }

            // Recorded after both branches, so the next tick knows which mode produced
            // _simulatedLevel.
            _wasSimulatingOnLastTick = simulate;

            LevelMeterUpdated?.Invoke(this, AudioLevel);
            LevelMeterUnduckedUpdated?.Invoke(this, AudioLevelUnducked);
        }

        /// <summary>
        /// Adjusts a simulated level before it is applied to the meter.
        /// </summary>
        protected virtual AudioLevel AdjustSimulatedLevel(AudioLevel level) => level;

        /// <summary>
        /// Runs when simulation is switched on or off and clears both meters at once.
        /// </summary>
        private void OnSimulatesLevelMetersChanged(object? sender, EventArgs e)
        {
            // Push a zero frame immediately rather than waiting for the next meter tick.
            AudioLevel = AudioLevel.Zero;
            AudioLevelUnducked = AudioLevel.Zero;
            LevelMeterUpdated?.Invoke(this, AudioLevel);
            LevelMeterUnduckedUpdated?.Invoke(this, AudioLevelUnducked);
        }

        /// <summary>
        /// Safe to call more than once. Managed cleanup runs only when disposing: it unsubscribes
        /// both handlers, returns the sink id if still owned, and clears any reuse preference, all
        /// under the ownership lock so a concurrent reattach cannot interleave.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (_isDisposed)
            {
                return;
            }

            if (disposing)
            {
                _audioEngine.AudioMixerLevelMeterUpdate -= OnAudioLevelUpdated;
                _presentationMode.SimulatesLevelMetersChanged -= OnSimulatesLevelMetersChanged;

                using (_sinkDeviceIdOwnershipLock.EnterScope())
                {
                    if (_ownsSinkDeviceId)
                    {
                        _waveDeviceIdDistribution.ReturnWaveLinkDeviceId(SinkDeviceInputId);
                        _ownsSinkDeviceId = false;
                    }

                    // Drop the reuse preference recorded by a sink-preserving detach once the input
                    // really leaves so the map cannot retain a stale entry for an id that is never reused.
                    if (_prefersSinkForReuse)
                    {
                        _waveDeviceIdDistribution.ClearWaveLinkDeviceIdReusePreference(SinkDeviceInputId);
                        _prefersSinkForReuse = false;
                    }
                }
            }

            _isDisposed = true;
            base.Dispose(disposing);
        }

        /// <summary>
        /// Stops metering and hands the sink id back to the distribution if this input still owns
        /// it. The reuse preference is recorded only when an id was actually returned, so a second
        /// detach cannot set it. Outgoing volume and mute writes are suppressed until
        /// ReattachSinkResources succeeds.
        /// </summary>
        protected void DetachSinkResources(bool preferSlotForReuse = false)
        {
            _audioEngine.AudioMixerLevelMeterUpdate -= OnAudioLevelUpdated;

            using (_sinkDeviceIdOwnershipLock.EnterScope())
            {
                if (_ownsSinkDeviceId)
                {
                    _waveDeviceIdDistribution.ReturnWaveLinkDeviceId(SinkDeviceInputId);
                    _ownsSinkDeviceId = false;

                    if (preferSlotForReuse)
                    {
                        _waveDeviceIdDistribution.PreferWaveLinkDeviceIdForReuse(SinkDeviceInputId);
                        _prefersSinkForReuse = true;
                    }
                }
            }

            // Suppress outgoing WDM writes while the sink is detached.
            SkipOutgoingWDMVolumeChanges = true;
            SkipOutgoingWDMMuteChanges = true;
        }

        /// <summary>
        /// Read under the ownership lock so the value matches any detach or reattach in progress.
        /// </summary>
        protected bool OwnsSinkDeviceId
        {
            get
            {
                using (_sinkDeviceIdOwnershipLock.EnterScope())
                {
                    return _ownsSinkDeviceId;
                }
            }
        }

        /// <summary>
        /// Returns true at once if the id is still owned. Otherwise it reserves the id, unless the
        /// caller already did, and returns false if the reservation fails, leaving writes
        /// suppressed and metering off. On success it consumes any reuse preference, re-enables WDM
        /// writes, pushes the current volume and mute, and resubscribes to the meter tick.
        /// </summary>
        protected bool ReattachSinkResources(bool sinkAlreadyReserved = false)
        {
            using (_sinkDeviceIdOwnershipLock.EnterScope())
            {
                if (_ownsSinkDeviceId)
                {
                    return true;
                }

                if (!sinkAlreadyReserved &&
                    !_waveDeviceIdDistribution.ReserveWaveLinkDeviceId(SinkDeviceInputId))
                {
                    return false;
                }

                _ownsSinkDeviceId = true;

                // Reclaiming a preserved slot is the same as allocating a fresh one for reuse
                // policy purposes, so the reuse preference has been consumed.
                if (_prefersSinkForReuse)
                {
                    _waveDeviceIdDistribution.ClearWaveLinkDeviceIdReusePreference(SinkDeviceInputId);
                    _prefersSinkForReuse = false;
                }
            }

            SkipOutgoingWDMVolumeChanges = false;
            SkipOutgoingWDMMuteChanges = false;
            // Called only after the skip flags are cleared, with the current Volume and IsMuted
            // values.
            OnDeviceVolumeChanged(Volume);
            OnDeviceIsMutedChanged(IsMuted);

            // Removing before adding keeps one subscription if the handler is still attached.
            _audioEngine.AudioMixerLevelMeterUpdate -= OnAudioLevelUpdated;
            _audioEngine.AudioMixerLevelMeterUpdate += OnAudioLevelUpdated;
            return true;
        }

        /// <summary>
        /// Rebuilds plugins from saved settings, dropping DSP plugins when the device does not
        /// support them. If AddPlugin rejects a duplicate id, the name, bypass and parameter
        /// updates still apply to the existing entry with that id. Parameter state is restored only
        /// for non-DSP plugins. Each step may raise Updated, followed by one final Updated.
        /// </summary>
        public void LoadPlugins(IEnumerable<AudioPluginsSettings> audioPluginConfigurations)
        {
            foreach (var audioPluginSetting in audioPluginConfigurations)
            {
                if (AudioPluginHostService.IsDSPPlugin(audioPluginSetting.Id) && !SupportsWaveDspEffects())
                {
                    continue;
                }

                var pluginConfig = new EWLWFilterConfiguration(
                    audioPluginSetting.Id,
                    audioPluginSetting.PluginId,
                    audioPluginSetting.Name,
                    audioPluginSetting.Name,
                    audioPluginSetting.Category,
                    audioPluginSetting.Vendor,
                    string.Empty,
                    audioPluginSetting.FilePath);

                AddPlugin(pluginConfig);
                if (!string.IsNullOrWhiteSpace(audioPluginSetting.CustomName))
                {
                    SetPluginCustomName(audioPluginSetting.Id, audioPluginSetting.CustomName);
                }
                UpdatePluginBypassState(audioPluginSetting.Id, audioPluginSetting.BypassState);
                if (!AudioPluginHostService.IsDSPPlugin(audioPluginSetting.Id))
                {
                    UpdatePluginParameterState(audioPluginSetting.Id, audioPluginSetting.ParameterState);
                }
            }

            Updated?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// A muted input always meters as zero on both channels; otherwise the level passes through
        /// unchanged.
        /// </summary>
        private AudioLevel CalculateLevelMeterValue(AudioLevel current)
        {
            if (IsMuted)
            {
                return new AudioLevel(0f, 0f);
            }

            var left = current.Left;
            var right = current.Right;

            return new AudioLevel(left, right);
        }

        /// <summary>
        /// Returns no app settings by default; derived classes override this to persist their own.
        /// </summary>
        protected virtual IList<AudioAppSettings> GetAudioAppSettings()
        {
            return new List<AudioAppSettings>();
        }

        /// <summary>
        /// Captures this device's identity fields for persistence; derived classes may extend or
        /// replace it.
        /// </summary>
        protected virtual Settings.DeviceSettings GetDeviceSettings()
        {
            return new Settings.DeviceSettings
            {
                DeviceId = DeviceId,
                DeviceName = Name,
                DeviceType = AudioDeviceType,
                DeviceSerialKey = DeviceSerialKey,
                ContainerId = EndpointContainerId,
                WaveLinkDeviceId = WaveLinkDeviceId,
                InstancePath = EndpointInstancePath,
                StableId = EndpointStableId
            };
        }

        /// <summary>
        /// ToList materializes the plugin settings inside the lock, so the result does not
        /// enumerate the live collections after the lock is released. Mixer ids and per-mix volume
        /// and mute are left empty here.
        /// </summary>
        public (string, InputSettings) ToInputSetting()
        {
            IEnumerable<AudioPluginsSettings> audioPluginSetting;
            using (PluginConfigsLock.EnterScope())
            {
                audioPluginSetting = _predefinedAudioPluginConfiguration.Concat(_userAudioPluginConfiguration).Select(plugin =>
                {
                    return plugin.ToAudioPluginSetting(_pluginCustomNames.GetValueOrDefault(plugin.GetFilterConfigID()));
                }).ToList();
            }

            var audioAppSettings = GetAudioAppSettings();

            var inputSetting = new InputSettings
            {
                InputName = Name,
                PipelineDeviceInternalId = SinkDeviceInputId.Id,
                WaveDeviceType = WaveDeviceType,
                DeviceSettings = GetDeviceSettings(),
                AudioPluginConfigurations = audioPluginSetting,
                AudioAppConfigurations = audioAppSettings,
                MixerIds = Array.Empty<string>(),
                VolumeForMix = new Dictionary<string, float>(),
                MuteForMix = new Dictionary<string, bool>(),
                SampleRecorderOutputDeviceId = SampleRecorderOutputDeviceId,
                MasterVolume = Volume,
                MasterMute = IsMuted,
                IsHiddenFromMixes = IsHiddenFromMixes
            };

#pragma warning disable CS0618 // Type or member is obsolete
            // The InputId string is the key for the saved settings.
            return new ValueTuple<string, InputSettings>(InputId.Id, inputSetting);
#pragma warning restore CS0618 // Type or member is obsolete
        }
    }
}
