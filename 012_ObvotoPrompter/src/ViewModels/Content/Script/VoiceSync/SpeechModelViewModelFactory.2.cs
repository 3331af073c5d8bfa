/*
 * Builds a speech-model view model for one device scope by passing the injected services, the
 * caller's scope key and a typed logger to its constructor, then initializing it.
 */
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Prompter.VoiceSync.Models;
using Obvoto.Prompter.VoiceSync.Speech;
using Microsoft.Extensions.Logging;

namespace Obvoto.Prompter.ViewModels.Content.Script.VoiceSync;

/// <summary>
/// Injectable factory for <see cref="SpeechModelViewModel"/>.
/// </summary>
internal class SpeechModelViewModelFactory(
	ISpeechTranscriptionModelProvider modelProvider,
	IModelDownloadService downloadService,
	IModelDownloadNotifications downloadNotifications,
	IVoiceSyncStorageChangeSubscriber storageChangeSubscriber,
	IDispatcherQueueWrapper dispatcher,
	ISettingsService settingsService,
	ILocalizationManager localizationManager,
	ILoggerFactory loggerFactory
) : ISpeechModelViewModelFactory
{
	/// <summary>
	/// Each call creates a new instance with no caching, so the same key twice yields two view
	/// models.
	/// </summary>
	public SpeechModelViewModel Create(string deviceScopeKey)
	{
		SpeechModelViewModel viewModel = new(
			modelProvider,
			downloadService,
			downloadNotifications,
			storageChangeSubscriber,
			dispatcher,
			settingsService,
			deviceScopeKey,
			localizationManager,
			loggerFactory.CreateLogger<SpeechModelViewModel>()
		);

		// Runs before returning, so callers receive an already-initialized view model.
		viewModel.Initialize();

		return viewModel;
	}
}
