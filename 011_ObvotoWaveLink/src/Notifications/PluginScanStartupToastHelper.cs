/*
 * Shows Windows toast notifications for the plugin scan that runs at startup: a progress toast
 * while the scan runs, then result toasts. Build either reports an already finished startup scan
 * right away, or subscribes to the progress and finish events and shows a toast at 0%. Progress
 * updates reuse one tag and group, so they change that same toast, and each carries a rising
 * sequence number. When the scan finishes, the handler detaches both events, shows the result and
 * deleted-plugin toasts, and removes the progress toast. Dispose detaches the handlers if the scan
 * never finished.
 */
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.WaveLink.AppLogic.Services.AudioPluginHost;
using Obvoto.WaveLink.Configuration;
using Obvoto.WaveLink.DataTypes;
using Microsoft.Windows.AppNotifications;
using Microsoft.Windows.AppNotifications.Builder;
using System.IO;

namespace Obvoto.WaveLink.Notifications;

internal sealed class PluginScanStartupToastHelper : IDisposable
{
	/// <summary>
	/// UpdateAsync finds the progress toast by this tag together with ToastGroup, so the initial
	/// toast and every update must use both.
	/// </summary>
	private const string ProgressToastTag = "pluginScan";
	/// <summary>
	/// Same string as PluginScanToastGroup in WaveLinkNotificationBridge, so the crash toasts share
	/// this group.
	/// </summary>
	private const string ToastGroup = "pluginNotifications";

	private readonly IAudioPluginHostService audioPluginHostService;
	private readonly ISettingsService settingsService;
	private readonly IAppNotificationWrapper notificationService;
	/// <summary>
	/// Set to 1 by ShowInitialProgressToast and pre-incremented before each update, so each update
	/// carries a higher number than the one before it.
	/// </summary>
	private uint _sequenceNumber;

	public PluginScanStartupToastHelper(
		IAudioPluginHostService audioPluginHostService,
		ISettingsService settingsService,
		IAppNotificationWrapper notificationService)
	{
		this.audioPluginHostService = audioPluginHostService;
		this.settingsService = settingsService;
		this.notificationService = notificationService;
	}

	/// <summary>
	/// Must be called once before events can arrive. A null result, or a result that is not from a
	/// startup scan, takes the waiting path.
	/// </summary>
	public void Build()
	{
		PluginScanResult? completed = this.audioPluginHostService.PluginScanResult;
		if (completed is { isAtStartup: true })
		{
			this.ShowResultToasts(completed);
		}
		else
		{
			// The handlers are attached before the toast is shown, so progress raised right after
			// is not missed.
			this.audioPluginHostService.PluginScannerProgressChanged += this.OnProgressChanged;
			this.audioPluginHostService.PluginScanFinished += this.OnScanFinished;
			this.ShowInitialProgressToast();
		}
	}

	public void Dispose()
	{
		this.audioPluginHostService.PluginScannerProgressChanged -= this.OnProgressChanged;
		this.audioPluginHostService.PluginScanFinished -= this.OnScanFinished;
	}

	private void OnScanFinished(object? sender, PluginScanResult e)
	{
		// Results from scans not at startup are ignored. The handlers stay attached, so a later
		// startup scan is still reported.
		if (!e.isAtStartup)
		{
			return;
		}

		// Detaching first means the results are shown only once for this helper.
		this.audioPluginHostService.PluginScannerProgressChanged -= this.OnProgressChanged;
		this.audioPluginHostService.PluginScanFinished -= this.OnScanFinished;
		this.ShowResultToasts(e);
	}

	private void OnProgressChanged(object? sender, PluginScannerProgressUpdate e)
	{
		// Progress of 0 or below shows a fresh toast and resets the sequence. Progress of 1.0 or
		// more is skipped, because the finish event handles the end.
		if (e.NormalizedProgress() <= 0)
		{
			this.ShowInitialProgressToast();
		}
		else if (e.NormalizedProgress() < 1.0)
		{
			// After the initial toast (sequence 1), the updates send 2, 3 and so on. A progress of
			// 0.456 shows as "46%".
			this.notificationService.UpdateAsync(new AppNotificationProgressData(++this._sequenceNumber)
			{
				Title = "",
				Status = LocalizedString.Get("PluginScan_Toast_Checking_Status"),
				Value = e.NormalizedProgress(),
				ValueStringOverride = $"{e.NormalizedProgress() * 100:F0}%",
			}, tag: ProgressToastTag, group: ToastGroup);
		}
	}

	private void ShowInitialProgressToast()
	{
		this._sequenceNumber = 1;
		AppNotification notification = new AppNotificationBuilder()
			.AddText(LocalizedString.Get("PluginScan_Toast_Checking_Title"))
			.AddText(LocalizedString.Get("PluginScan_Toast_Checking_Body"))
			.AddProgressBar(new AppNotificationProgressBar()
				.BindTitle()
				.BindValue()
				.BindStatus()
				.BindValueStringOverride())
			.SetDuration(AppNotificationDuration.Long)
			.SetTag(ProgressToastTag)
			.SetGroup(ToastGroup)
			.MuteAudio()
			.BuildNotification();
		// Fills the fields bound by the Bind calls above. The first toast starts at 0 with the
		// same status text that the updates use.
		notification.Progress = new AppNotificationProgressData(this._sequenceNumber)
		{
			Title = "",
			Status = LocalizedString.Get("PluginScan_Toast_Checking_Status"),
			Value = 0,
			ValueStringOverride = "0%",
		};
		this.notificationService.ShowAsync(notification);
	}

	private void ShowResultToasts(PluginScanResult scanResult)
	{
		// With this setting off, a scan that only added plugins shows no result toast. Broken,
		// incompatible or instrument plugins still produce one.
		bool newWarningOption = this.settingsService.Get<bool>(WaveLinkSettings.InformOnNewPlugins);
		bool hasBrokenPlugins = !CollectionHelper.IsEmpty(scanResult.BrokenPluginFilenames)
			|| !CollectionHelper.IsEmpty(scanResult.IncompatiblePluginFilenames)
			|| !CollectionHelper.IsEmpty(scanResult.InstrumentPluginFilenames);
		// Total of every reported plugin, excluding deleted ones. For example, 2 added plus 1
		// broken gives 3, and this number is used in the title.
		int anyPlugins = scanResult.AddedPlugins.Count + scanResult.BrokenPluginFilenames.Count + scanResult.IncompatiblePluginFilenames.Count + scanResult.InstrumentPluginFilenames.Count;
		// The deleted-plugins toast does not depend on the setting or on the other lists.
		if (!CollectionHelper.IsEmpty(scanResult.DeletedPlugins))
		{
			this.ShowItemListToast(
				LocalizedString.Get("Notification_DeletedPluginsFound_Title"),
				string.Format(LocalizedString.Get("Notification_DeletedPluginsFound_Desc"), scanResult.DeletedPlugins.Count),
				[.. scanResult.DeletedPlugins.Select(pl => pl.GetDisplayName())],
				tag: "deletedPluginsFound");
		}

		if (anyPlugins > 0 && (newWarningOption || hasBrokenPlugins))
		{
			const int limit = 3;
			// Takes at most three names in this order: added, broken, incompatible, instrument.
			// For file paths only the file name is kept. The list length is therefore
			// min(anyPlugins, 3).
			List<string> pluginNames = [
				.. scanResult.AddedPlugins.Select(p => p.GetDisplayName())
					.Concat(scanResult.BrokenPluginFilenames.Select(f => new FileInfo(f).Name))
					.Concat(scanResult.IncompatiblePluginFilenames.Select(f => new FileInfo(f).Name))
					.Concat(scanResult.InstrumentPluginFilenames.Select(f => new FileInfo(f).Name))
					.Take(limit),
			];
			string displayedNames;
			// With 5 plugins, the first three names go into the "and others" text, and the title
			// still says 5.
			if (anyPlugins > limit)
			{
				displayedNames = string.Format(
					LocalizedString.Get("PluginScan_Toast_Result_AndOthers"),
					pluginNames[0], pluginNames[1], pluginNames[2]);
			}
			else
			{
				// Here anyPlugins is between 1 and 3, so the default arm always has exactly three
				// names.
				displayedNames = pluginNames.Count switch
				{
					1 => pluginNames[0],
					2 => string.Format(LocalizedString.Get("PluginScan_Toast_Result_TwoNames"), pluginNames[0], pluginNames[1]),
					_ => string.Format(
						LocalizedString.Get("PluginScan_Toast_Result_ThreeNames"),
						pluginNames[0], pluginNames[1], pluginNames[2]),
				};
			}
			bool hasAdded = !CollectionHelper.IsEmpty(scanResult.AddedPlugins);
			// With no problem plugins the body is Available. With problems but nothing added it is
			// Broken. With both it is Mixed.
			string bodyKey = !hasBrokenPlugins
				? "PluginScan_Toast_Result_Available"
				: !hasAdded
					? "PluginScan_Toast_Result_Broken"
					: "PluginScan_Toast_Result_Mixed";

			this.ShowScanResultToast(
				string.Format(LocalizedString.Get("PluginScan_Toast_Result_Title"), anyPlugins),
				string.Format(LocalizedString.Get(bodyKey), displayedNames));
		}
		// Runs on every path, including when no result toast was shown, so the progress toast
		// never outlives the scan.
		this.notificationService.RemoveByTagAndGroupAsync(ProgressToastTag, ToastGroup);
	}

	/// <summary>
	/// On activation the "action" argument is passed back to the app. The tag differs from the
	/// progress tag, so removing the progress toast leaves this one.
	/// </summary>
	private void ShowScanResultToast(string title, string body)
	{
		AppNotificationBuilder builder = new AppNotificationBuilder()
			.AddText(title)
			.AddText(body)
			.AddArgument("action", "showPluginScanResult")
			.SetDuration(AppNotificationDuration.Long)
			.SetTag("pluginScanResult")
			.SetGroup(ToastGroup)
			.MuteAudio();
		this.notificationService.ShowAsync(builder.BuildNotification());
	}

	private void ShowItemListToast(string title, string body, List<string> items, string tag)
	{
		AppNotificationBuilder builder = new AppNotificationBuilder()
			.AddText(title)
			.AddText(body);
		// The item names form a third text line, joined with ", ".
		builder.AddText(string.Join(", ", items));

		builder.SetDuration(AppNotificationDuration.Long).SetTag(tag).SetGroup(ToastGroup).MuteAudio();

		this.notificationService.ShowAsync(builder.BuildNotification());
	}
}
