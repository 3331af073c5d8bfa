/*
 * Defines the notification kinds used across the app as NotificationData instances, each pairing a
 * key with an alert icon and, for some, extra flags or an attached action.
 */
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Notifications;
using Obvoto.BaseClasses.WinUI.Ui.Resources;

namespace Obvoto.WaveLink.Notifications;

/// <summary>
/// The fields are static readonly, so each notification is a single instance, created once with the
/// class and shared by every caller.
/// </summary>
public static class WaveLinkNotifications
{
	/// <summary>
	/// Each key string matches its field name: the Marketplace entries get this through nameof, and
	/// the rest through literals.
	/// </summary>
	public static readonly NotificationData NewPluginsFound = new("NewPluginsFound", IconType.AlertPlugin);
	public static readonly NotificationData BrokenPluginsFound = new("BrokenPluginsFound", IconType.AlertAttention);
	public static readonly NotificationData IncompatiblePluginsFound = new("IncompatiblePluginsFound", IconType.AlertPlugin);
	public static readonly NotificationData InstrumentPluginsFound = new("InstrumentPluginsFound", IconType.AlertPlugin);
	public static readonly NotificationData DeletedPluginsFound = new("DeletedPluginsFound", IconType.AlertAttention);
	public static readonly NotificationData PluginCausedCrash = new("PluginCausedCrash", IconType.AlertError);
	/// <summary>
	/// The Marketplace entries and DeviceConnectionFailed all pass true for both trailing
	/// positional flags.
	/// </summary>
	public static readonly NotificationData MarketplaceDownloadFailed = new(nameof(MarketplaceDownloadFailed), IconType.AlertError, true, true);

	public static readonly NotificationData MarketplaceDownloadCompleted = new(nameof(MarketplaceDownloadCompleted), IconType.AlertSuccess, true, true);

	public static readonly NotificationData MarketplaceDownloadStarted = new(nameof(MarketplaceDownloadStarted), IconType.AlertPlugin, true, true);

	public static readonly NotificationData MarketplaceSameOrNewerVersionExisting = new(nameof(MarketplaceSameOrNewerVersionExisting), IconType.AlertPlugin, true, true);

	public static readonly NotificationData MarketplaceAddedNewVersion = new(nameof(MarketplaceAddedNewVersion), IconType.AlertSuccess, true, true);

	/// <summary>
	/// MicMuted is the only entry that passes one positional flag after the icon, and it passes
	/// false.
	/// </summary>
	public static readonly NotificationData MicMuted = new("MicMuted", IconType.AlertAttention, false);

	public static readonly NotificationData WindowsAudioServiceNotRunning = new("WindowsAudioServiceNotRunning", IconType.AlertError);

	/// <summary>
	/// Attaches a CustomContextAction, the only entry here with that kind of action.
	/// </summary>
	public static readonly NotificationData ObsAutoConnectFailed = new("ObsAutoConnectFailed", IconType.AlertAttention, Action: new CustomContextAction());

	public static readonly NotificationData ObsAutoBackupActive = new("ObsAutoBackupActive", IconType.AlertPlugin);

	/// <summary>
	/// Both double-monitoring entries carry the same help link key through separate HelpLinkAction
	/// instances.
	/// </summary>
	public static readonly NotificationData DoubleMonitoringMicPcMix = new("DoubleMonitoringMicPcMix", IconType.AlertAttention, Action: new HelpLinkAction("ewlhelp_double_monitoring"));

	public static readonly NotificationData DoubleMonitoringSelfMonitoring = new("DoubleMonitoringSelfMonitoring", IconType.AlertAttention, Action: new HelpLinkAction("ewlhelp_double_monitoring"));

	public static readonly NotificationData DeviceConnectionFailed = new("DeviceConnectionFailed", IconType.AlertError, true, true);

	/// <summary>
	/// Names ShouldAutoClose explicitly; the neighbouring WaveCast entries leave it at its default.
	/// </summary>
	public static readonly NotificationData WaveCastNoRecommendedAdapter = new("WaveCastNoRecommendedAdapter", IconType.AlertAttention, ShouldAutoClose: true);

	public static readonly NotificationData WaveCastNonRecommendedAdapter = new("WaveCastNonRecommendedAdapter", IconType.AlertAttention);

	public static readonly NotificationData WaveCastStreamPausedFeedbackLoop = new("WaveCastStreamPausedFeedbackLoop", IconType.AlertAttention);
}
