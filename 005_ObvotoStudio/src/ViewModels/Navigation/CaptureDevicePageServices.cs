using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Services;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Common.Services.Devices.PreviewToPrompter;
using Obvoto.Studio.Common.Services.Statistics;
using Obvoto.Studio.Services.Tracking;
using Obvoto.Studio.ViewModels.Hud;
using Microsoft.Extensions.Logging;

namespace Obvoto.Studio.ViewModels.Navigation;

/// <summary>
/// Record containing all the services that <see cref="CaptureDevicePageViewModel"/> requires.
/// </summary>
internal sealed record CaptureDevicePageServices(
    IObvotoLinkService ObvotoLinkService,
    IPackageManagerWrapper PackageManager,
    IAppCapabilityWrapperFactory CapabilityWrapperFactory,
    IDispatcherQueueWrapper Dispatcher,
    IAppCapabilityMonitor PermissionMonitor,
    ISettingsService Settings,
    ILocalizationManager Localization,
    ILogger<CameraHudUpdater> CameraHudUpdaterLog,
    IPreviewToPrompterService PreviewToPrompter,
    IInfoScreenViewTracker InfoScreenViews,
    IYearlyStatisticsRecorder YearlyStatistics);
