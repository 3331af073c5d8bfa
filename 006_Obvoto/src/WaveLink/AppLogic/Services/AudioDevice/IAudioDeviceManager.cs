/*
 * Declares the contract for a service that tracks system audio endpoints, manages locked and
 * preferred default input and output devices, and answers lookups by device type, endpoint id,
 * input id, output id and internal id. Callers learn of changes through events: device changes,
 * blocked default-device changes, a stopped Windows audio service, USB connects and disconnects,
 * and the end of post-hibernation recovery. Implementations are both initializable and disposable.
 */
using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.AppLogic.Datatypes.Enums;
using Obvoto.WaveLink.AppLogic.Datatypes.Interfaces;
using Obvoto.WaveLink.AppLogic.Datatypes.Records;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;
using Obvoto.WaveLink.AppLogic.Models.IODevices;
using Obvoto.WaveLink.AppLogic.Services.Configuration;
using Obvoto.WaveLink.AppLogic.Settings;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Obvoto.WaveLink.AppLogic.Services.DeviceSupport
{
    public interface IAudioDeviceManager : IInitializable, IDisposable
    {
        /// <summary>
        /// Held as a static field on the interface, so every implementation and caller shares one
        /// 100-second value without needing an instance.
        /// </summary>
        public static readonly TimeSpan SoftwareDevicesStartupTimeout = TimeSpan.FromSeconds(100.0);

        /// <summary>
        /// At 15 seconds, this is half of HardwareEndpointsResumeOverallTimeout below (30 seconds).
        /// </summary>
        public static readonly TimeSpan HardwareEndpointsResumeNoProgressTimeout = TimeSpan.FromSeconds(15.0);

        public static readonly TimeSpan HardwareEndpointsResumeOverallTimeout = TimeSpan.FromSeconds(30.0);

        /// <summary>
        /// Read together with PreferredDefaultInputDevice and the BlockedDefaultInputDeviceChange
        /// event, which cover the same input side.
        /// </summary>
        bool LockDefaultInputDevice { get; set; }

        /// <summary>
        /// Output counterpart of LockDefaultInputDevice, paired with PreferredDefaultOutputDevice
        /// and BlockedDefaultOutputDeviceChange.
        /// </summary>
        bool LockDefaultOutputDevice { get; set; }

        IMMAudioDeviceModel PreferredDefaultInputDevice { get; set; }

        IMMAudioDeviceModel PreferredDefaultOutputDevice { get; set; }

        bool SuppressDeviceChangeEvents { get; set; }

        bool IsPostHibernationRecoveryInProgress { get; }

        /// <summary>
        /// Declared internal, so code outside this assembly cannot subscribe to this event, unlike
        /// the public events below.
        /// </summary>
        internal event EventHandler<AudioDeviceUpdate> AudioDeviceStateUpdated;

        /// <summary>
        /// The tuple payload gives subscribers both the affected device model and the kind of
        /// action applied to it.
        /// </summary>
        event EventHandler<(IMMAudioDeviceModel device, DeviceAction action)> AudioDeviceChange;

        event EventHandler BlockedDefaultInputDeviceChange;

        event EventHandler BlockedDefaultOutputDeviceChange;

        event EventHandler WindowsAudioServiceNotRunningDetected;

        /// <summary>
        /// The string payload is the only data handed to subscribers; the disconnect event below
        /// uses the same shape.
        /// </summary>
        event EventHandler<string> ObvotoWaveDeviceUsbConnected;

        event EventHandler<string> ObvotoWaveDeviceUsbDisconnected;

        /// <summary>
        /// Raised once after hibernate/sleep recovery has fully reconciled all device state,
        /// both default endpoint state and wave virtual device status/visibility.
        /// </summary>
        event EventHandler PostHibernationRecoveryCompleted;

        /// <summary>
        /// An initialization overload alongside the one inherited from IInitializable; it receives
        /// the app activation arguments and can be cancelled through the token.
        /// </summary>
        Task InitializeAsync(Microsoft.Windows.AppLifecycle.AppActivationArguments args, CancellationToken ct);

        void TeardownForRestart();

        void LoadDefaultDeviceConfiguration(DefaultDeviceSettings defaultDeviceSettings);

        DefaultDeviceSettings GetDefaultDeviceConfiguration();

        IReadOnlyCollection<IMMAudioDeviceModel> GetAllAudioDevices();

        IMMAudioDeviceModel GetDefaultOutputDevice();

        IMMAudioDeviceModel GetDefaultInputDevice();

        string GetDefaultOutputEndpointId();

        List<AudioDeviceInfo> GetAllInputs();

        IEnumerable<IOAudioDeviceInformation> GetAllIODeviceInformation();

        /// <summary>
        /// The predicate runs against each IMMAudioDeviceModel, so callers choose which devices
        /// contribute information records.
        /// </summary>
        IEnumerable<IOAudioDeviceInformation> GetAllIODeviceInformation(Func<IMMAudioDeviceModel, bool> predicate);

        List<AudioDeviceInfo> GetAllHardwareOutputDevices();

        List<IMMAudioDeviceModel> GetAllAudioDevicesByType(AudioDeviceType inDeviceType);

        IMMAudioDeviceModel GetAudioDeviceModelWithTypeAndID(AudioDeviceType inDeviceType, string id);

        IMMAudioDeviceModel GetNotActiveAudioDeviceModelWithId(string id);

        IMMAudioDeviceModel GetWaveSoftwareInputDeviceWithDeviceId(string deviceId);

        IMMAudioDeviceModel GetWaveSoftwareDeviceWithInternalId(string internalId);

        IMMAudioDeviceModel GetWaveHardwareInputDeviceWithInputId(string inputId);

        IMMAudioDeviceModel GetWaveHardwareOutputDeviceWithInputId(string inputId);

        IMMAudioDeviceModel GetHardwareOutputDeviceWithOutputId(string outputId);

        IMMAudioDeviceModel GetHardwareOutputDeviceWithInputId(string inputId);

        List<AudioDeviceInfo> GetAllWaveHardwareDevices();

        IMMAudioDeviceModel GetHardwareInputDeviceWithInputId(string inputId);

        IMMAudioDeviceModel GetPipelineDevice(AudioDeviceType inputType, string pipelineDeviceInternalId);

        string GetDeviceIdFromInternalId(string internalId);

        void UpdateWaveDeviceVisibility(string inIMMDeviceID, bool inVisibility);

        IMMAudioDeviceModel GetAudioDeviceFromInputId(string inputId);

        IMMAudioDeviceModel GetAudioDeviceByEndpointId(string endpointId);

        /// <summary>
        /// The isInput flag picks which default is set: true for the input default, false for the
        /// output default.
        /// </summary>
        void TrySetDefaultDevice(IMMAudioDeviceModel saved, bool isInput);

        /// <summary>
        /// The hardware devices that are not in the active system, but samplerate and samplesize are compatible.
        /// </summary>
        IEnumerable<IOAudioDeviceInformation> GetDisabledHardwareDeviceInformations();
    }
}
