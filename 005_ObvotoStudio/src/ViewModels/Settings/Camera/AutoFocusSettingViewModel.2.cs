using System.ComponentModel;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.Core.Logger;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Studio.Common.Services.Devices;
using Obvoto.Studio.Models.VideoDevice;
using Microsoft.Extensions.Logging;

namespace Obvoto.Studio.ViewModels.Settings.Camera;

using UvcPropertyId = Obvoto.EGAVDeviceSupport.CAMERA_UVC_PROPERTY_ID;

/// <summary>
/// ViewModel for automatic focus control.
/// </summary>
internal partial class AutoFocusSettingViewModel : AutoToggleSettingViewModel
{
    /// <summary>
    /// Selector passed to the one-time-auto support query and trigger; this class always uses the
    /// same value.
    /// </summary>
    private const uint CameraOneTimeAutoFocus = 1;

    /// <summary>
    /// Gets the property identifier for telemetry.
    /// </summary>
    public override string PropertyId => "autoFocus";

    /// <summary>
    /// Gets the localization key for the toggle.
    /// </summary>
    public override string LocalizationKey => "Main_DeviceSettings_AutoFocusTitle";

    /// <summary>
    /// True when the firmware accepts a one-time autofocus trigger (the "Refocus"
    /// action). Set once at creation.
    /// </summary>
    public bool SupportsOneTimeAutoFocus { get; private set; }

    /// <summary>
    /// Direct construction skips the support query, so SupportsOneTimeAutoFocus stays false;
    /// TryCreateAsync sets it.
    /// </summary>
    public AutoFocusSettingViewModel(IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher, IAudioVideoState? audioVideoState = null)
        : base(model, dispatcher, audioVideoState)
    {
    }

    /// <summary>
    /// All reads and writes for this control target the Focus property.
    /// </summary>
    protected override UvcPropertyId UvcPropertyId => UvcPropertyId.Focus;

    /// <summary>
    /// Asynchronously tries to create an instance of <see cref="AutoFocusSettingViewModel"/>.
    /// </summary>
    public static async Task<AutoFocusSettingViewModel?> TryCreateAsync(IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher, IAudioVideoState audioVideoState)
    {
        // const, so the log calls and the property query always use the same property id.
        const UvcPropertyId propertyId = UvcPropertyId.Focus;
        var property = await model.Camera_GetUVCPropertyUIAsync(propertyId);

        // Log whether auto focus is available, and why not when it is missing.
        var log = Log.LoggerFactory.CreateLogger<AutoFocusSettingViewModel>();
        // A null result and an explicit "not supported" are logged with different reasons but both
        // yield no control.
        if (property is null || !property.IsSupported)
        {
            log.LogDebug("Auto focus unavailable on {Device}: {Property} {Reason}", model.Info?.Name, propertyId, property is null ? "query returned null" : "reported as not supported");
            return null;
        }

        log.LogDebug("Auto focus available on {Device}: {Property} value {Value}", model.Info?.Name, propertyId, property.Value);
        var vm = new AutoFocusSettingViewModel(model, dispatcher, audioVideoState)
        {
            SupportsOneTimeAutoFocus = await model.Camera_SupportsOneTimeAutoAsync(CameraOneTimeAutoFocus)
        };
        // Seeds the toggle from the property that was just queried, so no second device read is
        // needed.
        vm.InitializeFromProperty(property);
        return vm;
    }

    /// <summary>
    /// Triggers a one-time autofocus pass while auto focus is on ("Refocus"), or
    /// clears an active autofocus lock instead.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanTriggerOneTimeAutoFocus))]
    private async Task TriggerOneTimeAutoFocus()
    {
        // Guard here too in case CanExecute was bypassed.
        if (!IsOn)
        {
            // Callers see an exception rather than a silent no-op when the command is invoked
            // while auto focus is off.
            throw new DeviceInvalidStateException("Refocus is unavailable while auto focus is off.");
        }

        // Copied to a local so that the null check and the calls below act on the same instance.
        var autoLock = AutoLockSettingVm;
        if (autoLock is not null && autoLock.IsAutoLockOn)
        {
            // While locked, the refocus action only clears the lock and does not trigger a pass.
            await autoLock.ClearLockAsync();
            return;
        }

        var success = await Model.Camera_TriggerOneTimeAutoAsync(CameraOneTimeAutoFocus);
        if (!success)
        {
            // A false return from the device is turned into an exception so the failure is not
            // silently dropped.
            throw new DeviceInvalidStateException("One-time autofocus could not be triggered on this camera.");
        }
    }

    /// <summary>
    /// Requires both firmware support and auto focus being on; IsOn changes re-query this through
    /// OnPropertyChanged below.
    /// </summary>
    private bool CanTriggerOneTimeAutoFocus() => SupportsOneTimeAutoFocus && IsOn;

    protected override void OnPropertyChanged(PropertyChangedEventArgs e)
    {
        base.OnPropertyChanged(e);

        if (e.PropertyName == nameof(IsOn))
        {
            // Without this, the Refocus button would keep its old enabled state after auto focus
            // is toggled.
            TriggerOneTimeAutoFocusCommand.NotifyCanExecuteChanged();
        }
    }
}
