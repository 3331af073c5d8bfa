/*
 * Keeps one input's place in one mix in step with the audio engine. It stores the cell-level mute
 * and volume, and while the pair is active it sends them to the engine as an enable flag and a
 * volume value. Activate, Deactivate and AssertRoutingState write either the active state (the
 * enable flag, then the volume) or the inactive state (a mapped zero volume, then enable false).
 * For WaveXLRPro inputs, the input's own mute and volume are combined with the cell values. Input
 * property changes, channel boost changes, device reloads and hibernation recovery queue re-sends
 * on the dispatcher. Dispose removes every subscription and marks the model disposed.
 */
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.AppLogic.Datatypes.Enums;
using Obvoto.WaveLink.AppLogic.Datatypes.Exceptions;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioMix;
using Obvoto.WaveLink.AppLogic.Services.ChannelBoost;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;
using Obvoto.WaveLink.AppLogic.Utility;

using Microsoft.Extensions.Logging;

using System.ComponentModel;

namespace Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInputMix
{
    internal class AudioInputMixModel : IAudioInputMixModel
    {
        /// <summary>
        /// Cell-level mute as the user set it; for XLR Pro inputs the value sent to the engine also
        /// depends on the device mute.
        /// </summary>
        private bool _isMuted;
        /// <summary>
        /// Cell-level volume, committed only after a successful engine write while active; for XLR
        /// Pro it is multiplied by the device volume before sending.
        /// </summary>
        private float _volume;
        /// <summary>
        /// Checked only by AssertRoutingState, because a reassert queued on the dispatcher can run
        /// after Dispose.
        /// </summary>
        private bool _isDisposed;

        public IAudioInputModel AudioInputModel => _audioInputModel;
        public AudioMixId AudioMixId => _audioMixModel.AudioMixId;
        public AudioInputId AudioInputId => _audioInputModel.InputId;
        /// <summary>
        /// Built anew from the input and mix ids on every read, so it is never cached or stale.
        /// </summary>
        public AudioInputMixId AudioInputMixId => new AudioInputMixId(this.AudioInputId, this.AudioMixId);

        /// <summary>
        /// Assigning either property goes through SetMuted or SetVolume, so while active the new
        /// value is kept only if the engine accepts it.
        /// </summary>
        public bool IsMuted { get => _isMuted; set => SetMuted(value); }
        public float Volume { get => _volume; set => SetVolume(value); }
        /// <summary>
        /// Set from the init state, then changed only after a successful write in Activate or
        /// Deactivate, and forced false by Dispose.
        /// </summary>
        public bool IsActive { get; private set; }

        /// <summary>
        /// Raised only when Activate or Deactivate succeeds; Dispose sets it to null.
        /// </summary>
        public event EventHandler<EventArgs>? Updated;

        private readonly IAudioInputModel _audioInputModel;
        private readonly IAudioMixModel _audioMixModel;
        private readonly IAudioEngine _audioEngine;
        private readonly IChannelBoostService _channelBoostService;
        private readonly IDeviceSupportService _deviceSupportService;
        private readonly IAudioDeviceManager _audioDeviceManager;
        private readonly IDispatcherQueueWrapper _dispatcherQueue;
        private readonly ILogger<AudioInputMixModel> _logger;

        /// <summary>
        /// XLR Pros have per-input fader + mute at the device level that are independent
        /// of the cell-level fader/mute. We apply both layers when forwarding to the
        /// audio engine.
        /// </summary>
        private bool _isXlrProInput => _audioInputModel.WaveDeviceType == WaveDeviceType.WaveXLRPro;

        /// <summary>
        /// Only stores dependencies, copies the init state and subscribes to events; nothing is
        /// written to the engine here, so AudioInputMixModelFactory.Create calls AssertRoutingState
        /// right after construction.
        /// </summary>
        public AudioInputMixModel(
            AudioInputMixModelInitState initialState,
            IAudioInputModel audioInputModel,
            IAudioMixModel audioMixModel,
            IAudioEngine audioEngine,
            IChannelBoostService channelBoostService,
            IDeviceSupportService deviceSupportService,
            IAudioDeviceManager audioDeviceManager,
            IDispatcherQueueWrapper dispatcherQueue,
            ILogger<AudioInputMixModel> logger)
        {
            _audioInputModel = audioInputModel;
            _audioMixModel = audioMixModel;
            _audioEngine = audioEngine;
            _channelBoostService = channelBoostService;
            _deviceSupportService = deviceSupportService;
            _audioDeviceManager = audioDeviceManager;
            _dispatcherQueue = dispatcherQueue;
            _logger = logger;

            _isMuted = initialState.IsMuted;
            _volume = initialState.Volume;
            this.IsActive = initialState.IsActive;

            // Only XLR Pro inputs feed device mute and volume into the effective values, so only
            // they need property-change notifications; an input without INotifyPropertyChanged is
            // picked up only at the next full write.
            if (_isXlrProInput)
            {
                if (_audioInputModel is INotifyPropertyChanged inpc)
                {
                    inpc.PropertyChanged += OnAudioInputModelPropertyChanged;
                }
            }

            // These three subscriptions are removed in Dispose; otherwise the services would keep
            // a reference to this model and keep queuing writes for it.
            _channelBoostService.BoostChanged += OnChannelBoostChanged;
            _deviceSupportService.ReloadInputDevicesRequested += OnReloadInputDevicesRequested;
            _audioDeviceManager.PostHibernationRecoveryCompleted += OnPostHibernationRecoveryCompleted;
        }

        /// <summary>
        /// Either layer can mute: a cell that is unmuted on an XLR Pro whose device is muted gives
        /// true, so the input is disabled in the engine.
        /// </summary>
        private bool GetEffectiveMuted()
        {
            if (_isXlrProInput)
            {
                return _isMuted || _audioInputModel.IsMuted;
            }

            return _isMuted;
        }

        /// <summary>
        /// Multiplies the two layers, for example a cell volume of 0.8 with a device volume of 0.5
        /// gives 0.4; other devices pass the cell value through.
        /// </summary>
        private float GetEffectiveVolume(float cellVolume)
        {
            if (_isXlrProInput)
            {
                return cellVolume * _audioInputModel.Volume;
            }

            return cellVolume;
        }

        /// <summary>
        /// Only the hardware-mixing path applies the XLR Pro product, the skew to dB and the
        /// channel boost; the software path maps the raw cell volume. Callers pass the value to
        /// send, which SetVolume needs because _volume is not yet updated.
        /// </summary>
        private void SendVolumeToEngine(float cellVolume)
        {
            float engineVolume;
            if (_audioEngine.IsHardwareMixingEnabled)
            {
                float dbVolume = AudioMixUtility.ApplyMixerSkewToDb(
                    AudioMixUtility.MapToMixerRange(GetEffectiveVolume(cellVolume))
                );
                ChannelBoostState boostState = _channelBoostService.GetBoost(_audioInputModel.InputId);
                // Boost is added only when it is enabled and positive; a zero or negative BoostDb
                // leaves the level unchanged.
                if (boostState.IsEnabled && boostState.BoostDb > 0)
                {
                    dbVolume += (float)boostState.BoostDb;
                }
                // The dB figure is raised by 100 before sending. For example, a skewed level of
                // -20 dB plus a 6 dB boost is -14, which is sent as 86.
                engineVolume = dbVolume + 100f;
            }
            else
            {
                engineVolume = AudioMixUtility.MapToMixerRange(cellVolume);
            }

            // The engine key is built from the mix id and the input's SinkDeviceInputId, not from
            // InputId.
            _audioEngine.SetSoftwareMixerFloatValueForKey(
                AudioEngineCall.SetInputVolume(
                    _audioMixModel.AudioMixId, _audioInputModel.SinkDeviceInputId
                ),
                engineVolume,
                false
            );
        }

        /// <summary>
        /// Does nothing if already active, and refuses while a DFU device is connected. If the
        /// engine write throws EWLAppLogicException, the failure is logged and the model stays
        /// inactive with no event raised.
        /// </summary>
        public void Activate()
        {
            if (this.IsActive)
            {
                return;
            }

            if (_deviceSupportService.IsDFUDeviceConnected())
            {
                _logger.LogWarning(
                    "Cannot activate input mix while DFU device is connected: {inputId} in {mixId}",
                    _audioInputModel.InputId,
                    _audioMixModel.AudioMixId
                );
                return;
            }

            try
            {
                WriteActiveState();
            }
            catch (EWLAppLogicException e)
            {
                _logger.LogError(
                    e,
                    "Failed to add input to audio mix with Id: {mixId} and Input Id: {inputId}",
                    _audioMixModel.AudioMixId,
                    _audioInputModel.SinkDeviceInputId.Id
                );
                return;
            }

            _logger.LogInformation(
                "Added Input with Id: {inputId}, to Mix with Id: {mixId}",
                _audioInputModel.InputId,
                _audioMixModel.AudioMixId
            );

            // IsActive is set only after the write succeeds, so a failed Activate can simply be
            // called again.
            this.IsActive = true;
            _deviceSupportService.ScheduleXLRProStandaloneSync();
            Updated?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Mirror of Activate: does nothing if already inactive, is blocked by a connected DFU
        /// device, and leaves IsActive true if the engine write fails.
        /// </summary>
        public void Deactivate()
        {
            if (!this.IsActive)
            {
                return;
            }

            if (_deviceSupportService.IsDFUDeviceConnected())
            {
                _logger.LogWarning(
                    "Cannot deactivate input mix while DFU device is connected: {inputId} in {mixId}",
                    _audioInputModel.InputId,
                    _audioMixModel.AudioMixId
                );
                return;
            }

            try
            {
                WriteInactiveState();
            }
            catch (EWLAppLogicException e)
            {
                _logger.LogError(
                    e,
                    "Failed to delete input from audio mix with Id: {mixId} and Input Id: {inputId}",
                    _audioMixModel.AudioMixId,
                    _audioInputModel.SinkDeviceInputId.Id
                );
                return;
            }

            _logger.LogInformation(
                "Removed Input with Id: {inputId}, from Mix with Id: {MixId}",
                _audioInputModel.SinkDeviceInputId.Id,
                _audioMixModel.AudioMixId
            );

            // The XLR Pro sync and the Updated event follow only a successful removal.
            this.IsActive = false;
            _deviceSupportService.ScheduleXLRProStandaloneSync();
            Updated?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Called once at construction time (via the AudioInputMixModelFactory) and
        /// again after input devices are reloaded or the system recovers from
        /// hibernation. Writes the current active/inactive routing state to the
        /// audio engine so the routing is in sync with <see cref="IsActive"/>.
        /// </summary>
        public void AssertRoutingState()
        {
            // A disposed model must not write routing again, even if a reload or recovery event
            // was queued before Dispose.
            if (_isDisposed)
            {
                return;
            }

            // DFU mode blocks routing writes here the same way it blocks Activate and Deactivate,
            // but this case is logged only at debug level.
            if (_deviceSupportService.IsDFUDeviceConnected())
            {
                _logger.LogDebug(
                    "Skipping routing write while DFU device is connected: {inputId} in {mixId}",
                    _audioInputModel.InputId,
                    _audioMixModel.AudioMixId
                );
                return;
            }

            // When no enable key can be built for this mix and sink input, there is nothing to
            // address, so it returns before any write or sync.
            if (string.IsNullOrEmpty(
                AudioEngineCall.EnableInput(_audioMixModel.AudioMixId, _audioInputModel.SinkDeviceInputId)))
            {
                return;
            }

            // Rewrites whichever state IsActive says, without changing IsActive. A failure is
            // logged as a warning and skips the sync.
            try
            {
                if (this.IsActive)
                {
                    WriteActiveState();
                }
                else
                {
                    WriteInactiveState();
                }
            }
            catch (EWLAppLogicException e)
            {
                _logger.LogWarning(
                    e,
                    "Failed to write routing state for Input {inputId} in Mix {mixId}",
                    _audioInputModel.InputId,
                    _audioMixModel.AudioMixId
                );
                return;
            }

            // Schedule XLR Pro standalone sync after routing changes
            _deviceSupportService.ScheduleXLRProStandaloneSync();
        }

        /// <summary>
        /// Writes the "active" routing state: enables the input, sets volume (with
        /// XLR Pro multiplication and channel boost applied) and applies mute.
        /// </summary>
        private void WriteActiveState()
        {
            // The enable flag is the negation of the effective mute, so a muted input stays routed
            // but disabled. The volume uses the committed _volume.
            _audioEngine.SetSoftwareMixerBoolValueForKey(
                AudioEngineCall.EnableInput(_audioMixModel.AudioMixId, _audioInputModel.SinkDeviceInputId),
                !GetEffectiveMuted()
            );

            SendVolumeToEngine(_volume);
        }

        /// <summary>
        /// Writes the "inactive" routing state: silences the input and disables it.
        /// </summary>
        private void WriteInactiveState()
        {
            // Volume drops to the mapped zero before the input is disabled; if this first write
            // throws, the enable flag is left unchanged.
            _audioEngine.SetSoftwareMixerFloatValueForKey(
                AudioEngineCall.SetInputVolume(_audioMixModel.AudioMixId, _audioInputModel.SinkDeviceInputId),
                AudioMixUtility.MapToMixerRange(0),
                false
            );

            _audioEngine.SetSoftwareMixerBoolValueForKey(
                AudioEngineCall.EnableInput(_audioMixModel.AudioMixId, _audioInputModel.SinkDeviceInputId),
                false
            );
        }

        /// <summary>
        /// Raised whenever the stored cell mute or volume changes, whether or not the pair is
        /// active.
        /// </summary>
        public event EventHandler? PersistedStateChanged;

        private void NotifyPersistedStateChanged()
        {
            PersistedStateChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// An equal value is ignored. When inactive, the value is stored and reported without
        /// touching the engine. When active, the engine is written first, and a failure keeps the
        /// old value and raises no event.
        /// </summary>
        private void SetVolume(float value)
        {
            if (value.Equals(_volume))
            {
                return;
            }

            if (!this.IsActive)
            {
                _volume = value;
                NotifyPersistedStateChanged();
                return;
            }

            try
            {
                SendVolumeToEngine(value);

                _logger.LogInformation(
                    "Set ChannelVolume for Input with Id: {inputId}, in Mix with Id: {mixId}, to: {channelVolume}",
                    _audioInputModel.SinkDeviceInputId.Id,
                    _audioMixModel.AudioMixId,
                    value
                );
            }
            catch (EWLAppLogicException e)
            {
                _logger.LogError(
                    e,
                    "Failed to set volume for input with Id: {inputId} in mix with Id: {mixId}",
                    _audioInputModel.InputId,
                    _audioMixModel.AudioMixId
                );
                return;
            }

            // Commit once after the engine write succeeds, then schedule once.
            _volume = value;
            NotifyPersistedStateChanged();
            _deviceSupportService.ScheduleXLRProStandaloneSync();
        }

        /// <summary>
        /// Works like SetVolume. The effective mute is computed from the requested value because
        /// _isMuted still holds the old one: on an XLR Pro with the device muted, unmuting the cell
        /// keeps the input disabled but still stores false.
        /// </summary>
        private void SetMuted(bool value)
        {
            if (value.Equals(_isMuted))
            {
                return;
            }

            if (!this.IsActive)
            {
                _isMuted = value;
                NotifyPersistedStateChanged();
                return;
            }

            try
            {
                bool effectiveMuted = value || (_isXlrProInput && _audioInputModel.IsMuted);
                bool inputEnabled = !effectiveMuted;

                _audioEngine.SetSoftwareMixerBoolValueForKey(
                    AudioEngineCall.EnableInput(_audioMixModel.AudioMixId, _audioInputModel.SinkDeviceInputId),
                    inputEnabled
                );

                _logger.LogInformation(
                    "Set input mute state for Input with Id: {InputId}, in Mix with Id: {MixId}: requestedMuted={RequestedMuted}, effectiveMuted={EffectiveMuted}, inputEnabled={InputEnabled}",
                    _audioInputModel.InputId,
                    _audioMixModel.AudioMixId,
                    value,
                    effectiveMuted,
                    inputEnabled
                );
            }
            catch (EWLAppLogicException e)
            {
                _logger.LogError(
                    e,
                    "Failed to mute input with Id: {inputId} in mix with Id: {mixId}",
                    _audioInputModel.InputId,
                    _audioMixModel.AudioMixId
                );
                return;
            }

            // Commit the cell-level mute state.
            _isMuted = value;

            NotifyPersistedStateChanged();
            _deviceSupportService.ScheduleXLRProStandaloneSync();
        }

        /// <summary>
        /// Removes all subscriptions first and clears Updated, so the Deactivate that follows
        /// raises no event. Routing is removed only when hardware mixing is off; IsActive is then
        /// forced false, even if Deactivate was refused, so queued resends stop.
        /// </summary>
        public void Dispose()
        {
            _deviceSupportService.ReloadInputDevicesRequested -= OnReloadInputDevicesRequested;
            _audioDeviceManager.PostHibernationRecoveryCompleted -= OnPostHibernationRecoveryCompleted;
            _channelBoostService.BoostChanged -= OnChannelBoostChanged;
            if (_isXlrProInput)
            {
                if (_audioInputModel is INotifyPropertyChanged inpc)
                {
                    inpc.PropertyChanged -= OnAudioInputModelPropertyChanged;
                }
            }

            Updated = null;

            if (!_audioEngine.IsHardwareMixingEnabled)
            {
                Deactivate();
            }

            this.IsActive = false;
            _isDisposed = true;
        }

        /// <summary>
        /// Only reached for XLR Pro inputs; changes to other properties are ignored, and nothing is
        /// sent while inactive.
        /// </summary>
        private void OnAudioInputModelPropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            if (!this.IsActive) return;

            if (e.PropertyName == nameof(IAudioInputModel.Volume))
            {
                ResendVolume();
            }
            else if (e.PropertyName == nameof(IAudioInputModel.IsMuted))
            {
                ResendMuted();
            }
        }

        private void OnChannelBoostChanged(object? sender, ChannelBoostChangedEventArgs e)
        {
            // Boost is tracked per input, so changes for other inputs are ignored.
            if (e.InputId != _audioInputModel.InputId) return;
            if (!this.IsActive) return;
            ResendVolume();
        }

        /// <summary>
        /// The write is queued on the dispatcher, and IsActive is checked again when it runs
        /// because the model may be deactivated or disposed in between; it sends the committed
        /// _volume.
        /// </summary>
        private void ResendVolume()
        {
            _dispatcherQueue.TryEnqueue(() =>
            {
                if (!this.IsActive) return;
                try
                {
                    SendVolumeToEngine(_volume);
                    _deviceSupportService.ScheduleXLRProStandaloneSync();
                }
                catch (EWLAppLogicException e)
                {
                    _logger.LogError(
                        e,
                        "Failed to update volume for input with Id: {inputId} in mix with Id: {mixId}",
                        _audioInputModel.InputId,
                        _audioMixModel.AudioMixId
                    );
                }
            });
        }

        /// <summary>
        /// Unlike SetMuted, this uses the already committed _isMuted together with the device mute,
        /// through GetEffectiveMuted.
        /// </summary>
        private void ResendMuted()
        {
            _dispatcherQueue.TryEnqueue(() =>
            {
                if (!this.IsActive) return;
                try
                {
                    _audioEngine.SetSoftwareMixerBoolValueForKey(
                        AudioEngineCall.EnableInput(
                            _audioMixModel.AudioMixId,
                            _audioInputModel.SinkDeviceInputId
                        ),
                        !GetEffectiveMuted()
                    );
                    _deviceSupportService.ScheduleXLRProStandaloneSync();
                }
                catch (EWLAppLogicException e)
                {
                    _logger.LogError(
                        e,
                        "Failed to update mute for input with Id: {inputId} in mix with Id: {mixId}",
                        _audioInputModel.InputId,
                        _audioMixModel.AudioMixId
                    );
                }
            });
        }

        private void OnReloadInputDevicesRequested(object? sender, EventArgs e)
        {
            ReassertRoutingState();
        }

        private void OnPostHibernationRecoveryCompleted(object? sender, EventArgs e)
        {
            ReassertRoutingState();
        }

        /// <summary>
        /// The reassert is queued on the dispatcher rather than run inside the event handler.
        /// </summary>
        private void ReassertRoutingState()
        {
            // AssertRoutingState re-writes the current Active/Inactive enable bool
            // plus, when Active, the volume and mute.
            _dispatcherQueue.TryEnqueue(AssertRoutingState);
        }
    }
}
