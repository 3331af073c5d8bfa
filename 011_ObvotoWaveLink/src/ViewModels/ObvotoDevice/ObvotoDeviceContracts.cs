using Obvoto.BaseClasses.WinUI.Ui;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;
using Obvoto.WaveLink.AppLogic.Models.DeviceSettings;
using System;

namespace Obvoto.WaveLink.ViewModels.ObvotoDevice
{
    /// <summary>
    /// Source that triggered the auto gain wizard.
    /// </summary>
    public enum AutoGainWizardTriggerSource
    {
        /// <summary>
        /// Records whether the wizard was opened from the app or from a control on the device.
        /// </summary>
        Software = 0,
        Hardware = 1,
    }

    /// <summary>
    /// Hardware variant of a device.
    /// </summary>
    public enum HardwareType
    {
        /// <summary>
        /// Default covers every device that is not one of the listed WaveGo variants.
        /// </summary>
        Default = 0,
        WaveGoHandHeld = 1,
        WaveGoBodyWorn = 2,
    }

    /// <summary>
    /// Creates view models for bricked devices.
    /// </summary>
    public interface IBrickedObvotoDeviceViewModelFactory
    {
        /// <summary>
        /// Takes the raw device id and type, because a bricked device has no working model to pass.
        /// </summary>
        BrickedObvotoDeviceViewModel Create(string obvotoDeviceID, WaveDeviceType waveDeviceType);
    }

    /// <summary>
    /// Synchronizes device parameters between the device and the UI.
    /// </summary>
    public interface IDeviceParameterSync
    {
        /// <summary>
        /// Whether values are currently being applied from the device.
        /// </summary>
        bool IsUpdatingFromDevice { get; }

        /// <summary>
        /// Reads the current value through the typed parameter; T is limited to value types.
        /// </summary>
        T GetDeviceProperty<T>(DeviceSettingParameter<T> parameter) where T : struct;

        /// <summary>
        /// The enum overload stores the enum as an int parameter on the device.
        /// </summary>
        void SetDevicePropertySafe<T>(DeviceSettingParameter<T> parameter, T value) where T : struct;

        void SetDevicePropertySafe<T>(DeviceSettingParameter<int> parameter, EnumViewModel<T> value) where T : struct, Enum;

        /// <summary>
        /// The handler applies a device value to the UI; IsUpdatingFromDevice tells setters to
        /// avoid echoing it back.
        /// </summary>
        void RegisterInboundHandler<T>(DeviceSettingParameter<T> parameter, Action<T> applyToUi) where T : struct;

        /// <summary>
        /// Pulls every registered parameter from the device at once, for example after a connect.
        /// </summary>
        void SyncAllFromDevice();
    }

    /// <summary>
    /// Creates device properties view models.
    /// </summary>
    public interface IObvotoDevicePropertiesViewModelFactory
    {
        /// <summary>
        /// The factory takes the hardware input model that the view model wraps.
        /// </summary>
        ObvotoDevicePropertiesViewModel New(IObvotoHardwareAudioInputModel audioInput);
    }

    /// <summary>
    /// The values 0 and 1 line up with the device parameters, which are stored as ints.
    /// </summary>
    public enum LedDirection
    {
        Normal = 0,
        Flipped = 1,
    }

    public enum LightingColorMode
    {
        Random = 0,
        Alternating = 1,
    }

    public enum LightingDirection
    {
        Left = 0,
        Right = 1,
        Up = 2,
        Down = 3,
    }

    /// <summary>
    /// The explicit numbers are the stored int values; reordering the members would not change
    /// them.
    /// </summary>
    public enum LightingEffect
    {
        Horizon = 0,
        Watercolor = 1,
        ColorShift = 2,
        ColorPulse = 3,
        Rainbow = 4,
        Static = 5,
        LevelMeter = 6,
    }

    public enum LightingSpeed
    {
        Slow = 0,
        Medium = 1,
        Fast = 2,
    }

    /// <summary>
    /// Hz48 is 0 and Hz96 is 1; these are indices, not frequencies.
    /// </summary>
    public enum SampleRate
    {
        Hz48 = 0,
        Hz96 = 1,
    }
}
