using Obvoto.BaseClasses.Core.DeviceUpdate;
using Obvoto.BaseClasses.Core.DriverUpdate;
using Obvoto.BaseClasses.Core.Helper;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.BaseClasses.WinUI.Notifications;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Models.VideoDevice.DriverUpdate;
using Microsoft.Extensions.Logging;

namespace Obvoto.Studio.Models.VideoDevice;

/// <summary>
/// All service and factory dependencies for <see cref="VideoDeviceModel"/>,
/// bundled into a single record.
/// </summary>
internal sealed record VideoDeviceModelServices(
    ITaskWrapper TaskWrapper,
    IDeviceSupportService DeviceSupport,
    IDeviceUpdateManager DeviceUpdateManager,
    IFactory<ILogger<DefaultDriverUpdateDefinition>> DriverDefinitionLogFactory,
    ITrustedInstallerExecutorFactory TrustedInstallerExecutorFactory,
    IAssetService AssetService,
    ISettingsService Settings,
    ILogger<VideoDeviceModel> Log,
    ILogger<VideoDeviceDriverUpdateOperation> DriverUpdateLog,
    IEventTrackerService EventTracker,
    INotificationCenterModel Notifications,
    IDispatcherQueueWrapper Dispatcher);
