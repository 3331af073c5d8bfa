/*
 * Models the Wave XLR Pro input directly on AudioInputModel, without the pipeline recovery used by
 * the other hardware models. Presence and enablement follow this model's own audio endpoint, level
 * meters read the post-VST point per channel, and low-latency monitoring is read and written per
 * mix through the audio engine, keyed by the device handle for this input.
 */
namespace Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;

using System.ComponentModel;
using Obvoto.WaveLink;
using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.AppLogic.Datatypes.Enums;
using Obvoto.WaveLink.AppLogic.Datatypes.Records;
using Obvoto.WaveLink.AppLogic.Definitions;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput.FXCapabilites;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioMix;
using Obvoto.WaveLink.AppLogic.Models.IODevices;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;
using Obvoto.WaveLink.AppLogic.Services.Mocks;
using Obvoto.WaveLink.AppLogic.Settings;
using Obvoto.WaveLink.AppLogic.Utility;
using Microsoft.Extensions.Logging;

internal sealed class WaveXLRProInputModel : AudioInputModel, IWaveXLRProAudioInputModel, ILowLatencyCapable
{
    private bool _isDisposed;

    public WaveXLRProInputModel(
        WaveLinkDeviceId id,
        DeviceSettings deviceSettings,
        IInputDevice hardwareDevice,
        IAudioDeviceManager audioDeviceManager,
        IAudioEngine audioEngine,
        IWaveDeviceIdDistribution waveDeviceIdDistribution,
        IPresentationMode presentationMode,
        ILogger<WaveXLRProInputModel> logger)
        : base(id, new AudioDeviceTypeDescriptor(AudioDeviceType.WaveHardwareInputDevice, WaveDeviceType.WaveXLRPro),
               deviceSettings, audioDeviceManager, audioEngine, waveDeviceIdDistribution, presentationMode, logger)
    {
        this.HardwareDevice = hardwareDevice;
        this._useSoftwareMixerForLevelMeter = true;

        this.AddDefaultAudioPluginConfigs();

        // One meter command per channel, both addressed to the sink input id at the PostVST switch
        // point.
        this._audioLevelEngineCommandLeft = AudioEngineCall.GetLevelMeter(this.SinkDeviceInputId, WaveDeviceType.WaveXLRPro, WaveDeviceDefinitions.FxSwitch.PostVST, AudioMixUtility.Channel.Left);
        this._audioLevelEngineCommandRight = AudioEngineCall.GetLevelMeter(this.SinkDeviceInputId, WaveDeviceType.WaveXLRPro, WaveDeviceDefinitions.FxSwitch.PostVST, AudioMixUtility.Channel.Right);

        // IsEnabled is recomputed only while the endpoint is ACTIVE; otherwise it keeps the value
        // inherited from the base.
        if (this.AudioDeviceModel is not null
            && this.AudioDeviceModel.DeviceState == Windows.Win32.Media.Audio.DEVICE_STATE.DEVICE_STATE_ACTIVE)
        {
            this.IsEnabled = this.IsHardwareDevicePresent;
        }

        this.PropertyChanged += this.OnSelfPropertyChanged;
    }

    /// <inheritdoc />
    public WaveLink.AppLogic.Datatypes.AudioInputId HardwareInputId => this.InputId;

    /// <inheritdoc />
    public IInputDevice HardwareDevice { get; }

    /// <summary>
    /// Presence comes from this model's own endpoint, not from HardwareDevice, and is false while
    /// no endpoint is resolved.
    /// </summary>
    public bool IsHardwareDevicePresent => this.AudioDeviceModel?.IsPresent ?? false;

    /// <summary>
    /// IsPresent changes are re-raised as IsHardwareDevicePresent and, while the endpoint is
    /// ACTIVE, copied into IsEnabled.
    /// </summary>
    private void OnSelfPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(AudioDeviceModel.IsPresent))
        {
            this.OnPropertyChanged(nameof(IHardwareAudioInputModel.IsHardwareDevicePresent));

            if (this.AudioDeviceModel is not null && this.AudioDeviceModel.DeviceState == Windows.Win32.Media.Audio.DEVICE_STATE.DEVICE_STATE_ACTIVE)
            {
                this.IsEnabled = this.IsHardwareDevicePresent;
            }
        }
    }

    /// <summary>
    /// Idempotent; the handler is unhooked only when disposing, and base.Dispose runs on the first
    /// call only.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (this._isDisposed)
        {
            return;
        }

        if (disposing)
        {
            this.PropertyChanged -= this.OnSelfPropertyChanged;
        }

        this._isDisposed = true;
        base.Dispose(disposing);
    }


    /// <summary>
    /// Raised after each SetLowLatencyMonitoring call that found a device handle, carrying the mix
    /// and the requested flag.
    /// </summary>
    public event EventHandler<(IAudioMixModel, bool)>? LowLatencyMonitoringChanged;

    /// <summary>
    /// Reports false when the engine has no handle for this input. Values 0 and 1 both count as low
    /// latency, so a stored 1 reads back as true and a stored 2 reads back as false.
    /// </summary>
    public bool GetLowLatencyMonitoring(IAudioMixModel audioMixModel)
    {
        var handle = this._audioEngine.GetDeviceHandleByInputId(this.InputId.Id);

        if (handle is null)
        {
            return false;
        }

        var latencyMode = this._audioEngine.GetIntValueForKey(handle, AudioEngineCall.GetLowLatencyMonitoring(this.InputId, audioMixModel.AudioMixId));

        /*
         *  AUDIO_LATENCY_LOW = 0,
         *  AUDIO_LATENCY_BALANCED = 1,
         *  AUDIO_LATENCY_HIGH = 2
         */

        return latencyMode <= 1;
    }

    /// <summary>
    /// Writes 1 for true and 2 for false, the values GetLowLatencyMonitoring reads back as true and
    /// false. Without a handle it returns without writing or raising the event.
    /// </summary>
    public void SetLowLatencyMonitoring(IAudioMixModel audioMixModel, bool isLowLatencyMonitoring)
    {
        var handle = this._audioEngine.GetDeviceHandleByInputId(this.InputId.Id);

        if (handle is null)
        {
            return;
        }

        if (isLowLatencyMonitoring)
        {
            this._audioEngine.SetIntValueForKey(handle, AudioEngineCall.GetLowLatencyMonitoring(this.InputId, audioMixModel.AudioMixId), 1);
        }
        else
        {
            this._audioEngine.SetIntValueForKey(handle, AudioEngineCall.GetLowLatencyMonitoring(this.InputId, audioMixModel.AudioMixId), 2);
        }

        this.LowLatencyMonitoringChanged?.Invoke(this, (audioMixModel, isLowLatencyMonitoring));
    }
}
