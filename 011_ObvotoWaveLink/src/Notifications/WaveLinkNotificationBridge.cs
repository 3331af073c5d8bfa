/*
 * Routes plugin host and double-monitoring events to notifications. Build creates the startup scan
 * toast helper and reports plugins that crashed a scan as Windows toasts, both those already
 * recorded and those from later events. It also creates a double-monitoring helper, whose detected
 * and resolved events open or close notification center entries through the dispatcher queue.
 * Dispose detaches these handlers and disposes both helpers.
 */
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Notifications;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveLink.AppLogic.Services.AudioPluginHost;
using Obvoto.WaveLink.DataTypes;
using Obvoto.WaveLink.ViewModels.MixingTable;
using Microsoft.UI.Dispatching;
using Microsoft.Windows.AppNotifications;
using Microsoft.Windows.AppNotifications.Builder;
using System.IO;

namespace Obvoto.WaveLink.Notifications;

public class WaveLinkNotificationBridge : IWaveLinkNotificationBridge
{
	private const string PluginScanToastGroup = "pluginNotifications";

	private readonly NotificationCenterViewModel notificationCenterViewModel;
	private readonly IAudioPluginHostService audioPluginHostService;
	private readonly ISettingsService settingsService;
	private readonly IDispatcherQueueWrapper dispatcherQueueWrapper;
	private readonly MixingTableViewModel mixingTableViewModel;
	private readonly IDoubleMonitoringWarningHelperFactory doubleMonitoringWarningHelperFactory;

	private readonly IAppNotificationWrapper notificationService;

	/// <summary>
	/// Created in Build and null until then, so Dispose uses null checks.
	/// </summary>
	private PluginScanStartupToastHelper? _startupToastHelper;
	private DoubleMonitoringWarningHelper? _doubleMonitoringWarningHelper;

	public WaveLinkNotificationBridge(
		NotificationCenterViewModel notificationCenterViewModel,
		IAudioPluginHostService audioPluginHostService,
		ISettingsService settingsService,
		IDispatcherQueueWrapper dispatcherQueueWrapper,
		MixingTableViewModel mixingTableViewModel,
		IDoubleMonitoringWarningHelperFactory doubleMonitoringWarningHelperFactory,
		IAppNotificationWrapper notificationService)
	{
		this.notificationCenterViewModel = notificationCenterViewModel;
		this.audioPluginHostService = audioPluginHostService;
		this.settingsService = settingsService;
		this.dispatcherQueueWrapper = dispatcherQueueWrapper;
		this.mixingTableViewModel = mixingTableViewModel;
		this.doubleMonitoringWarningHelperFactory = doubleMonitoringWarningHelperFactory;
		this.notificationService = notificationService;
	}

	public void Build()
	{
		this._startupToastHelper = new PluginScanStartupToastHelper(
			this.audioPluginHostService, this.settingsService, this.notificationService);
		this._startupToastHelper.Build();

		// Crashes recorded before Build are reported here, because the handler subscribed on the
		// next line would not see them.
		if (this.audioPluginHostService.PluginCausedCrash != null && this.audioPluginHostService.PluginCausedCrash.Count > 0)
		{
			this.OnLastPluginScanCausedCrash(this, this.audioPluginHostService.PluginCausedCrash);
		}
		this.audioPluginHostService.LastPluginScanCausedCrash += this.OnLastPluginScanCausedCrash;


		// The helper watches the view model's input channel and output mix lists.
		this._doubleMonitoringWarningHelper = this.doubleMonitoringWarningHelperFactory.Create(
			this.mixingTableViewModel.InputChannelList,
			this.mixingTableViewModel.OutputMixList);
		this._doubleMonitoringWarningHelper.DoubleMonitoringDetected += this.OnDoubleMonitoringDetected;
		this._doubleMonitoringWarningHelper.DoubleMonitoringResolved += this.OnDoubleMonitoringResolved;
	}

	public void Dispose()
	{
		this._startupToastHelper?.Dispose();
		this.audioPluginHostService.LastPluginScanCausedCrash -= this.OnLastPluginScanCausedCrash;

		if (this._doubleMonitoringWarningHelper != null)
		{
			this._doubleMonitoringWarningHelper.DoubleMonitoringDetected -= this.OnDoubleMonitoringDetected;
			this._doubleMonitoringWarningHelper.DoubleMonitoringResolved -= this.OnDoubleMonitoringResolved;
			this._doubleMonitoringWarningHelper.Dispose();
		}
	}

	private void OnLastPluginScanCausedCrash(object? sender, List<string> plugins)
	{
		this.NotifyPluginsCausedCrash(plugins);
	}

	private void NotifyPluginsCausedCrash(List<string> plugins)
	{
		// Only file names are shown, so "C:\Plugins\Foo.dll" becomes "Foo.dll". The count in the
		// text is the number of entries.
		List<string> pluginNames = [.. plugins.Select(p => new FileInfo(p).Name)];
		this.ShowToast(
			LocalizedString.Get("Notification_PluginCausedCrash_Title"),
			string.Format(LocalizedString.Get("Notification_PluginCausedCrash_Desc"), pluginNames.Count),
			[.. pluginNames],
			tag: "pluginCausedCrash",
			muteAudio: true);
	}

	/// <summary>
	/// Sound is muted only when muteAudio is true. The crash toast passes true.
	/// </summary>
	private void ShowToast(string title, string body, List<string> items, string tag, bool muteAudio = false)
	{
		AppNotificationBuilder builder = new AppNotificationBuilder()
			.AddText(title)
			.AddText(body);
		builder.AddText(string.Join(", ", items));

		builder.SetDuration(AppNotificationDuration.Long).SetTag(tag).SetGroup(PluginScanToastGroup);
		if (muteAudio)
		{
			builder.MuteAudio();
		}

		this.notificationService.ShowAsync(builder.BuildNotification());
	}

	private void OnDoubleMonitoringResolved(object? sender, EventArgs e)
	{
		// Both double-monitoring notifications are closed, because either one may be showing.
		this.dispatcherQueueWrapper.TryEnqueue(() =>
		{
			this.notificationCenterViewModel.CloseNotifications(WaveLinkNotifications.DoubleMonitoringMicPcMix.Name, CloseSource.SystemRequested);
			this.notificationCenterViewModel.CloseNotifications(WaveLinkNotifications.DoubleMonitoringSelfMonitoring.Name, CloseSource.SystemRequested);
		});
	}

	private void OnDoubleMonitoringDetected(object? sender, DoubleMonitoringEventArgs e)
	{
		// Devices with self-monitoring options get the self-monitoring notification. The choice is
		// made before queueing, and the device and output mix names fill the context.
		NotificationData notification = e.HasSelfMonitoringOptions
			? WaveLinkNotifications.DoubleMonitoringSelfMonitoring
			: WaveLinkNotifications.DoubleMonitoringMicPcMix;
		this.dispatcherQueueWrapper.TryEnqueue(() =>
		{
			this.notificationCenterViewModel.QueueNotification(notification, new NotificationContext(e.DeviceName, e.OutputMixName));
		});
	}
}
